using System;

namespace ControlsLibrary
{
	/// <summary>
	/// Краткие сведения о прикреплённом файле, хранимые в Tag элемента списка файлов.
	/// </summary>
	public class FileShortInfo
	{
		public Guid FileGuid;
		public float FileSize;
		public string FullPath;
		/// <summary>
		/// Хранится только путь к файлу, без содержимого
		/// </summary>
		public bool OnlyPath;
	}
}
