/*
 * Maps a user-defined sighting object, which carries only a class name and notes beyond the shared
 * place and time, to the data layer through one UserObjectDAL shared by all instances. Saving
 * sends the current fields in one call. Loading fills a new object through out parameters and
 * returns null unless the DAL returns exactly 1.
 */
using System;

namespace FieldDiaryData
{
	#region UserObject

	/// <summary>
	/// Класс объекта наблюдений
	/// </summary>
	public class UserObject : SightingObject
	{
		#region Constructors

		public UserObject() : base()
		{
			user_object_guid = System.Guid.NewGuid();
			object_type = this.GetType().Name;
		}
	
		#endregion

		#region Properties

		public System.Guid UserObjectGuid
		{get {return user_object_guid;} set{user_object_guid = value;}}
		public System.Guid EntryGuid
		{get {return entry_guid;} set{entry_guid = value;}}
		public string UserClassName
		{get {return user_class_name;} set{user_class_name = value;}}
		public byte[] UserObjectNotes
		{get {return user_object_notes;} set{user_object_notes = value;}}

		#endregion

		#region Methods
		
		public bool SaveObject()
		{
			// Notes go last here, after the inherited place and time, matching the DAL method's
			// parameter order; the DAL's boolean is returned unchanged.
			return dal.SaveObject(user_object_guid, entry_guid, object_type, user_class_name,
				place_guid, place_type, object_datetime, user_object_notes);
		}

		/// <summary>
		/// Возвращает объект UserObject, который в таблице user_objects имеет указанный UserObjectGuid
		/// Если по нему ничего не найдено, возвращает null
		/// </summary>
		/// <param name="UserObjectGuid"></param>
		/// <returns></returns>
		public static UserObject GetObjectByGuid(Guid UserObjectGuid)
		{
			UserObject uo = new UserObject();
			uo.user_object_guid = UserObjectGuid;

			// Unlike the other loaders, place and time come back before the notes in the middle of
			// the out list; only a result of 1 returns the object, anything else gives null.
			if(dal.GetObjectByGuid(uo.user_object_guid, out uo.entry_guid,
				out uo.user_class_name, out uo.place_guid, out uo.place_type,
				out uo.object_datetime, out uo.user_object_notes) == 1)
				return uo;
			else
				return null;
		}
		
		#endregion

		#region Private Полоя UserObject
		/// <summary>
		/// доступ к UserObjectDAL
		/// </summary>
		private static DBLibrary.UserObjectDAL dal = new DBLibrary.UserObjectDAL();

		Guid user_object_guid = System.Guid.Empty;
		Guid entry_guid = System.Guid.Empty;
		string user_class_name = "";
		byte[] user_object_notes = new byte[0];
		
		#endregion
	}

	#endregion
}
