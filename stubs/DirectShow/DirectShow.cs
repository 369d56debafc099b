// Заглушка: замещает внешние типы DirectShow (COM-интерфейсы медиаплеера Windows и их
// вспомогательные классы), которыми пользуется SVLibrary.FormVideo. DirectShow есть только
// в Windows с DirectX; здесь его нет, поэтому IsCorrectDirectXVersion() честно отвечает false,
// и FormVideo сообщает, что DirectX не установлен. Только члены, которые вызывает FormVideo.
using System;

namespace SVLibrary
{
	/// <summary>
	/// These interfaces carry no ComImport, Guid or InterfaceType attributes, so no COM object can
	/// be cast to them, unlike the DirectShow.NET declarations, which bind to the DirectShow COM
	/// interfaces.
	/// </summary>
	public interface IGraphBuilder
	{
		int RenderFile( string file, string playList );
	}

	public interface IMediaControl
	{
		int Run();
		int Pause();
		int Stop();
		int StopWhenReady();
	}

	public interface IMediaEventEx
	{
		int GetEvent( out DsEvCode lEventCode, out int lParam1, out int lParam2, int msTimeout );
		int FreeEventParams( DsEvCode lEvCode, int lParam1, int lParam2 );
		int SetNotifyWindow( IntPtr hwnd, int lMsg, IntPtr lInstanceData );
	}

	public interface IMediaSeeking
	{
		int GetTimeFormat( out Guid pFormat );
		int GetDuration( out long pDuration );
		int ConvertTimeFormat( out long pTarget, ref Guid pTargetFormat, long source, ref Guid pSourceFormat );
		int SetPositions( DsOptInt64 pCurrent, SeekingFlags dwCurrentFlags, DsOptInt64 pStop, SeekingFlags dwStopFlags );
		int GetPositions( out long pCurrent, out long pStop );
	}

	public interface IMediaPosition
	{
		int put_Rate( double pdRate );
		int get_Rate( out double pdRate );
	}

	public interface IVideoWindow
	{
		int put_WindowStyle( int windowStyle );
		int put_Visible( int visible );
		int get_Visible( out int visible );
		int put_Left( int left );
		int put_Width( int width );
		int put_Top( int top );
		int put_Height( int height );
		int put_Owner( IntPtr owner );
		int put_MessageDrain( IntPtr drain );
		int get_MessageDrain( out IntPtr drain );
		int get_FullScreenMode( out int fullScreenMode );
		int put_FullScreenMode( int fullScreenMode );
		int SetWindowPosition( int left, int top, int width, int height );
	}

	public interface IBasicVideo2
	{
		int GetVideoSize( out int pWidth, out int pHeight );
	}

	public interface IVideoFrameStep
	{
		int Step( int dwFrames, object pStepObject );
		int CanStep( int bMultiple, object pStepObject );
	}

	public interface IBasicAudio
	{
		int put_Volume( int lVolume );
		int get_Volume( out int plVolume );
	}

	public class DsOptInt64
	{
		public long Value;

		public DsOptInt64( long value )
		{
			Value = value;
		}
	}

	[Flags]
	public enum SeekingFlags
	{
		NoPositioning = 0x00,
		AbsolutePositioning = 0x01
	}

	public enum DsEvCode
	{
		Complete = 0x01
	}

	public class DsHlp
	{
		public const int OATRUE = -1;
		public const int OAFALSE = 0;
	}

	public class DsUtils
	{
		/// <summary>
		/// DirectX (DirectShow) здесь не установлен
		/// </summary>
		public static bool IsCorrectDirectXVersion()
		{
			return false;
		}
	}

	public class Clsid
	{
		public static readonly Guid FilterGraph = new Guid( "e436ebb3-524f-11ce-9f53-0020af0ba770" );
	}

	public class Time_Format
	{
		public static readonly Guid MEDIA_TIME = new Guid( "7b785574-8c82-11cf-bc0c-00aa00ac74f6" );
	}
}
