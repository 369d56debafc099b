using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Data;
using System.Collections;
using System.Threading;
using CommonLibrary;

namespace UserDDControl
{
	/// <summary>
	/// Представляет способ отображения даты и работе контролов UDD.
	/// </summary>
	public enum ValueType 
	{ 
		DateOnly=0, //только дата
		TimeOnly=1, //только время
		DateAndTime=2 //дату и время
	};
	
	/// <summary>
	/// Таблица перевода имён типов. 
	/// 
	/// Не является элементом управления.
	/// </summary>
	public class TypeNamesTable
	{
		/// <summary>
		/// Only the constructor sets the thread UI culture, while the static methods rely on
		/// whatever culture is current when Init first runs.
		/// </summary>
		public TypeNamesTable()
		{
			//добавляем поддержку мультиязычности
			Thread.CurrentThread.CurrentUICulture=LocalManager.CurrentCulture;
		}
		
		private static Hashtable _table=new Hashtable();
		
		/// <summary>
		/// Возвращает выводимый на экран тип по его внутреннему имени.
		/// </summary>
		/// <param name="TypeName">
		/// Внутреннее имя типа.
		/// </param>
		public static string GetName(string TypeName)
		{
			// The table is filled lazily on first use; an unknown name returns null.
			if (_table.Count==0) //если еще не заполнялись - то заполним
				Init();
			
			
			return (string)_table[TypeName];
		}
		
		private static void Init()
		{
			_table.Add("BoolType",LocalManager.GetString("BoolType"));
			_table.Add("CharType",LocalManager.GetString("CharType"));
			_table.Add("DateTimeType",LocalManager.GetString("DateTimeType"));
			// The file type name is a fixed string and is not localized.
			_table.Add("FileType","File");
			_table.Add("FloatType",LocalManager.GetString("FloatType"));
			_table.Add("IntType",LocalManager.GetString("IntType"));
			_table.Add("ListType",LocalManager.GetString("ListType"));
			_table.Add("StringType",LocalManager.GetString("StringType"));
		}
	}
}
