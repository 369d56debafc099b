using System;
using System.Collections;
using System.Data;

using System.Windows.Forms;

using DBLibrary;
using CommonLibrary;

namespace FieldDiaryData
{
	#region Запись наблюдений

	/// <summary>
	/// Запись наблюдений
	/// </summary>
	public class Entry
	{
		#region Constructors

		/// <summary>
		/// The entry and its weather link each get their own new guid. A Weather object makes its
		/// own guid too, so one value must be copied to the other for the two to match.
		/// </summary>
		public Entry()
		{
			entry_guid = System.Guid.NewGuid();
			weather_guid = System.Guid.NewGuid();
		}

		#endregion

		#region Properties

		public System.Guid EntryGuid
		{
			get
			{return entry_guid;}
			set
			{entry_guid = value;}
		}
		public System.Guid DiaryGuid
		{
			get
			{return diary_guid;}
			set
			{diary_guid = value;}
		}
		public string EntryName
		{
			get
			{return entry_name;}
			set
			{entry_name = value;}
		}
		public DateTime EntryDate
		{
			get
			{return entry_date;}
			set
			{entry_date = value;}
		}
		public System.Guid WeatherGuid
		{
			get
			{return weather_guid;}
			set
			{weather_guid = value;}
		}
		public System.Guid PlaceGuid
		{
			get
			{return place_guid;}
			set
			{place_guid = value;}
		}
		public string PlaceType
		{
			get
			{return place_type;}
			set
			{place_type = value;}
		}
		public byte[] EntryNotes
		{
			get
			{return entry_notes;}
			set
			{entry_notes = value;}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Сохраняет запись
		/// </summary>
		/// <returns>IsSuccessfull</returns>
		public bool SaveEntry()
		{
			return dal.SaveEntry(entry_guid, diary_guid, entry_name, entry_date, weather_guid, place_guid, place_type, entry_notes);
		}

		/// <summary>
		/// Возвращает запись по ее guid
		/// </summary>
		/// <param name="EntryGuid">Guid записи</param>
		/// <returns>Объект запись</returns>
		public static Entry GetEntry(Guid EntryGuid)
		{
			Entry e = new Entry();
			e.EntryGuid = EntryGuid;
			// Returns null unless the DAL reports exactly one record. The guid is set first
			// because it is the lookup key.
			if(dal.GetEntryByGuid(EntryGuid, out e.diary_guid, out e.entry_name, out e.entry_date,
				out e.weather_guid, out e.place_guid, out e.place_type, out e.entry_notes) == 1)
				return e;
			else
				return null;
		}

		/// <summary>
		/// Удаляет запись по ее guid
		/// </summary>
		/// <param name="EntryGuid">Guid записи</param>
		/// <returns>IsSuccessfull</returns>
		public static bool DeleteEntry(Guid EntryGuid)
		{
			// True only when exactly one entry row was deleted.
			return (dal.DeleteEntry(EntryGuid) == 1);
		}

		/// <summary>
		/// Возвращает место для указанного Guid-a (например, вида или маршрута наблюдений).
		/// Если есть родительские места, они также возвращаются в ArrayList-е
		/// </summary>
		/// <param name="object_guid">Guid объекта, чье место надо показать</param>
		/// <returns>ArrayList - список мест - первое - текущее, остальные - родительские</returns>
		public static ArrayList GetPlacesChain(Guid object_guid)
		{
			return TreeObject.CreatePlacesChain(object_guid);
		}

		#endregion

		#region Statistics

		/// <summary>
		/// Возвращает список уникальных видов животных, указанных в данной записи
		/// </summary>
		/// <returns>DataTable animal_name_en (имя), and animal_name_lat</returns>
		public DataTable GetAllSightings()
		{
			return dal.GetAllSightings(entry_guid);
		}

		/// <summary>
		/// Возвращает список всех объектов, внесенных в эту запись
		/// </summary>
		/// <returns>DataTable все поля</returns>
		public DataTable GetAllObjects()
		{
			return dal.GetAllObjects(entry_guid);
		}

		/// <summary>
		/// Возвращает список всех объектов, внесенных в эту запись (статическая версия)
		/// </summary>
		/// <returns>DataTable все поля</returns>
		public static DataTable GetAllObjects(Guid EntryGuid)
		{
			return dal.GetAllObjects(EntryGuid);
		}

		/// <summary>
		/// Удаляет объект с указанным guid
		/// </summary>
		/// <param name="object_guid">Guid объекта</param>
		/// <returns>Возвращает IsSuccessfull</returns>
		public bool DeleteObject(Guid object_guid)
		{
			// This deletes by the given object guid alone and does not use this entry's guid.
			return dal.DeleteObject(object_guid);
		}

		/// <summary>
		/// Удаляет объект (статическая версия)
		/// </summary>
		/// <param name="object_guid">Guid объекта</param>
		/// <returns>Возвращает IsSuccessfull</returns>
		public static bool DeleteEntryObject(Guid object_guid)
		{
			return dal.DeleteObject(object_guid);
		}
		
		#endregion

		#region Static

		/// <summary>
		/// Получение некоторой информации (дата и время, место, название) о записи
		/// </summary>
		/// <param name="entry_guid"></param>
		/// <returns>Если не получилось - null</returns>
		public static ShortEntryInfo GetShortInfo(Guid entry_guid)
		{
			// sei stays null if the table is null or empty or any exception occurs, since all of
			// these are absorbed here. Callers must test for null.
			ShortEntryInfo sei = null;
			try
			{
				DataTable dt = dal.GetShortEntryInfo(entry_guid);
				if ((dt != null) && (dt.Rows.Count > 0))
				{
					sei = new ShortEntryInfo();

					sei.EntryGuid = entry_guid;
					// Only the first row is read; any further rows are ignored.
					DBValue.GetData(dt.Rows[0]["entry_name"], ref sei.EntryName);
					DBValue.GetData(dt.Rows[0]["entry_date"], ref sei.EntryDateTime);
					DBValue.GetData(dt.Rows[0]["place_guid"], ref sei.EntryPlaceGuid);
					DBValue.GetData(dt.Rows[0]["place_type"], ref sei.EntryPlaceType);
				}
			}
			catch
			{}

			return sei;
		}

		/// <summary>
		/// Возвращает ArrayList видимых записей (записей, которые не помечены Entry.WhenDelete)
		/// </summary>
		public static ArrayList GetAllVisibleEntries()
		{
			ArrayList ent = null;
			
			ent = Entry.dal.GetAllVisibleEntries();

			return ent;
		}

		#endregion

		#region Private

		private static EntryDAL dal = new EntryDAL();

		private System.Guid entry_guid = System.Guid.Empty;
		private System.Guid diary_guid = System.Guid.Empty;
		private string entry_name = "";
		/// <summary>
		/// Until an entry is saved or loaded, its date is the moment of construction and includes
		/// the time.
		/// </summary>
		private DateTime entry_date = DateTime.Now;
		private System.Guid weather_guid = System.Guid.Empty;
		private System.Guid place_guid = System.Guid.Empty;
		private string place_type = "";
		private byte[] entry_notes = new byte[0];
		#endregion
	}

	/// <summary>
	/// Содержит некоторую краткую информацию о записи
	/// </summary>
	public class ShortEntryInfo
	{
		/// <summary>
		/// These are public fields rather than properties so that GetShortInfo can pass them
		/// directly as out arguments.
		/// </summary>
		public Guid EntryGuid = Guid.Empty;
		public string EntryName = "";
		public DateTime EntryDateTime = DateTime.MinValue;
		public Guid EntryPlaceGuid = Guid.Empty;
		public string EntryPlaceType = "";
	}
	#endregion
}
