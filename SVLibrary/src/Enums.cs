using System;

namespace SVLibrary
{
	/// <summary>
	/// What the opened clip holds, as found by FormVideo.CheckClipType.
	/// </summary>
	public enum ClipType
	{
		None,
		AudioOnly,
		VideoOnly,
		AudioVideo
	}

	/// <summary>
	/// State of the filter graph in FormVideo.
	/// </summary>
	public enum PlayState
	{
		Init,
		Stopped,
		Paused,
		Running
	}
}
