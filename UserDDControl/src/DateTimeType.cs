using System;
using System.Globalization;

namespace UserDDControl
{
	/// <summary>
	/// Описание типа "дата и время".
	/// </summary>
	[Serializable]
	public class DateTimeType
	{
		private DateTime default_date;
		// Часы и минуты хранятся строками в том виде, в каком их показывают списки контрола
		private string hours;
		private string minutes;
		private ValueType type_of_data = ValueType.DateOnly;

		public DateTimeType()
		{
			SetFullDefault(DateTime.Today);
		}

		/// <summary>
		/// Дата по умолчанию вместе с часами и минутами.
		/// </summary>
		public DateTime Default
		{
			get { return default_date.Date.AddHours(Convert.ToDateTime(hours).Hour).AddMinutes(Convert.ToInt32(minutes)); }
			set { default_date = value; }
		}

		/// <summary>
		/// Час в коротком формате времени культуры ("13:00").
		/// </summary>
		public string Hours
		{
			get { return hours; }
			set { hours = value; }
		}

		/// <summary>
		/// Минуты двумя цифрами ("07").
		/// </summary>
		public string Minutes
		{
			get { return minutes; }
			set { minutes = value; }
		}

		/// <summary>
		/// Что показывать: дату, время или то и другое.
		/// </summary>
		public ValueType TypeOfData
		{
			get { return type_of_data; }
			set { type_of_data = value; }
		}

		/// <summary>
		/// Задает дату, часы и минуты по умолчанию.
		/// </summary>
		public void SetFullDefault(DateTime d)
		{
			default_date = d;
			hours = String.Format(CultureInfo.CurrentCulture.DateTimeFormat, "{0:t}", new DateTime(2000, 1, 1, d.Hour, 0, 0));
			minutes = String.Format("{0:0#}", d.Minute);
		}
	}
}
