using System;

namespace UserDDControl
{
	/// <summary>
	/// Описание файлового типа.
	/// </summary>
	[Serializable]
	public class FileType
	{
		private string default_directory = "";
		private bool save_only_path;

		/// <summary>
		/// Директория, предлагаемая при выборе файла.
		/// </summary>
		public string DefaultDirectory
		{
			get { return default_directory; }
			set { default_directory = value; }
		}

		/// <summary>
		/// Хранить только путь к файлу (иначе файл копируется к программе).
		/// </summary>
		public bool SaveOnlyPath
		{
			get { return save_only_path; }
			set { save_only_path = value; }
		}
	}
}
