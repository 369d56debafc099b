using System;
using System.Windows.Forms;

namespace UserDDControl
{
	/// <summary>
	/// Диалог выбора файла для файлового поля UDD.
	/// </summary>
	public class OpenImageFile
	{
		private OpenFileDialog dlg = new OpenFileDialog();

		/// <param name="dir">
		/// Директория, открываемая в диалоге (пустая строка - по умолчанию).
		/// </param>
		public OpenImageFile(string dir)
		{
			dlg.InitialDirectory = dir;
			dlg.Filter = "All files (*.*)|*.*";
		}

		/// <summary>
		/// Полный путь к выбранному файлу.
		/// </summary>
		public string SelectedPath
		{
			get { return dlg.FileName; }
		}

		public DialogResult ShowDialog()
		{
			return dlg.ShowDialog();
		}
	}
}
