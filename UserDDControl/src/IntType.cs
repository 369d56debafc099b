using System;

namespace UserDDControl
{
	/// <summary>
	/// Описание целого типа.
	/// </summary>
	[Serializable]
	public class IntType
	{
		private int default_value;

		/// <summary>
		/// Значение по умолчанию.
		/// </summary>
		public int DefaultValue
		{
			get { return default_value; }
			set { default_value = value; }
		}
	}
}
