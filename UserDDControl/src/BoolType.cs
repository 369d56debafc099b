using System;

namespace UserDDControl
{
	/// <summary>
	/// Описание булевского типа.
	/// </summary>
	[Serializable]
	public class BoolType
	{
		private bool default_value;

		/// <summary>
		/// Значение по умолчанию.
		/// </summary>
		public bool DefaultValue
		{
			get { return default_value; }
			set { default_value = value; }
		}
	}
}
