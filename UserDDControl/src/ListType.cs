using System;
using System.Collections.Generic;

namespace UserDDControl
{
	/// <summary>
	/// Описание типа "список": значение выбирается из элементов списка.
	/// </summary>
	[Serializable]
	public class ListType
	{
		private List<string> items = new List<string>();

		/// <summary>
		/// Элементы списка.
		/// </summary>
		public List<string> Items
		{
			get { return items; }
		}
	}
}
