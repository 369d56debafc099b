using System;

namespace UserDDControl
{
	/// <summary>
	/// Описание строкового типа.
	/// </summary>
	[Serializable]
	public class StringType
	{
		private string default_value = "";

		/// <summary>
		/// Значение по умолчанию.
		/// </summary>
		public string DefaultValue
		{
			get { return default_value; }
			set { default_value = value; }
		}
	}
}
