using System;

namespace UserDDControl
{
	/// <summary>
	/// Описание символьного типа.
	/// </summary>
	[Serializable]
	public class CharType
	{
		private char default_char = '0';

		/// <summary>
		/// Символ по умолчанию.
		/// </summary>
		public char DefaultChar
		{
			get { return default_char; }
			set { default_char = value; }
		}
	}
}
