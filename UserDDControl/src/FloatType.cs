using System;

namespace UserDDControl
{
	/// <summary>
	/// Описание вещественного типа.
	/// </summary>
	[Serializable]
	public class FloatType
	{
		private float default_value;

		/// <summary>
		/// Значение по умолчанию.
		/// </summary>
		public float DefaultValue
		{
			get { return default_value; }
			set { default_value = value; }
		}
	}
}
