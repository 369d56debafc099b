namespace ControlFiles
{
	/// <summary>
	/// Состояние картинки в FormPicture
	/// </summary>
	public enum PictureState
	{
		/// <summary>
		/// Вписана в окно
		/// </summary>
		Fit,
		/// <summary>
		/// Реальный размер
		/// </summary>
		ActualSize,
		/// <summary>
		/// Увеличена или уменьшена
		/// </summary>
		Zoomed
	}
}
