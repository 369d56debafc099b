using System.Runtime.InteropServices;

namespace ControlFiles
{
	/// <summary>
	/// BITMAPINFO из gdi32 для объявления CreateDIBSection в FormFileInfo (функция не вызывается)
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class BITMAPINFO
	{
	}
}
