/*
 * Maps a sign sighting to the data layer through one SignDAL instance shared by all Sign objects.
 * SaveSign sends the current field values together with object_type and the inherited place and
 * time. GetSignByGuid builds a new Sign, sets its key and lets the DAL fill the rest through out
 * parameters, returning null unless the result is exactly 1. DeleteAnimal removes a sign row by
 * key.
 */
using System;

namespace FieldDiaryData
{
	#region Sign

	/// <summary>
	/// Объект наблюдений типа "Знак"
	/// </summary>
	public class Sign : SightingObject
	{
		#region Constructors

		/// <summary>
		/// The field initializers run first, so the new random key replaces Guid.Empty and
		/// object_type becomes the runtime class name, "Sign" for a plain Sign.
		/// </summary>
		public Sign() : base()
		{
			sign_guid = System.Guid.NewGuid();
			object_type = this.GetType().Name;
		}

		#endregion

		#region Properties

		public System.Guid SignGuid
		{get {return sign_guid;} set{sign_guid = value;}}
		public System.Guid EntryGuid
		{get {return entry_guid;} set{entry_guid = value;}}
		public string AnimalScienceName
		{get {return animal_science_name;} set{animal_science_name = value;}}
		public string AnimalCommon_Name
		{get {return animal_common_name;} set{animal_common_name = value;}}
		public string SignType
		{get {return sign_type;} set{sign_type = value;}}
		public string AnotherType
		{get {return another_type;} set{another_type = value;}}
		public string SignDescr
		{get {return sign_descr;} set{sign_descr = value;}}
		public float SignWidth
		{get {return sign_width;} set{sign_width = value;}}
		public float SignLength
		{get {return sign_length;} set{sign_length = value;}}
		public float SignHeight
		{get {return sign_height;} set{sign_height = value;}}
		public string SizeUnits
		{get {return size_units;} set{size_units = value;}}
		public float SignWeight
		{get {return sign_weight;} set{sign_weight = value;}}
		public string WeightUnits
		{get {return weight_units;} set{weight_units = value;}}
		public string SignPosition
		{get {return sign_position;} set{sign_position = value;}}
		public byte[] SignNotes
		{get {return sign_notes;} set{sign_notes = value;}}

		#endregion

		#region Methods
		/// <summary>
		/// Вносит данные об объекте наблюдений в базу
		/// </summary>
		/// <returns>IsSuccessfull</returns>
		public bool SaveSign()
		{
			// Inherited fields other than place_guid, place_type and object_datetime are not sent;
			// the DAL's boolean is returned unchanged.
			return dal.SaveSign(sign_guid, entry_guid, object_type, 
				animal_science_name, animal_common_name, sign_type, another_type, sign_descr,
				sign_width, sign_length, sign_height, size_units, sign_weight, weight_units,
				sign_position, sign_notes, 
				place_guid, place_type, object_datetime);
		}
		
		/// <summary>
		/// Возвращает объект Sign, который в таблице signs имеет указанный SignGuid
		/// Если по нему ничего не найдено, возвращает null
		/// </summary>
		/// <param name="SignGuid"></param>
		/// <returns></returns>
		public static Sign GetSignByGuid(Guid SignGuid)
		{
			Sign s = new Sign();
			s.sign_guid = SignGuid;

			// All listed fields are overwritten through out arguments, while object_type is not
			// read back and keeps the constructor's value. Only a result of 1 returns the object;
			// anything else gives null.
			if(dal.GetSignByGuid(s.sign_guid, out s.entry_guid,
				out s.animal_science_name, out s.animal_common_name, out s.sign_type,
				out s.another_type, out s.sign_descr, out s.sign_width, out s.sign_length,
				out s.sign_height, out s.size_units, out s.sign_weight, out s.weight_units,
				out s.sign_position, out s.sign_notes,
				out s.place_guid, out s.place_type, out s.object_datetime) == 1)
				return s;
			else
				return null;
		}

		/// <summary>
		/// Удаляет знак с указанным SignGuid (из таблицы signs).
		/// </summary>
		/// <param name="SignGuid">Объект signs с указанным SignGuid будет удален</param>
		/// <returns></returns>
		public static bool DeleteAnimal(Guid SignGuid)
		{
			// Calls DeleteSign with the key and returns true only when it returns exactly 1.
			return (dal.DeleteSign(SignGuid) == 1);
		}

		#endregion

		#region Private Полоя для Sign
		
		/// <summary>
		/// Доступ к SignDAL
		/// </summary>
		private static DBLibrary.SignDAL dal = new DBLibrary.SignDAL();

		/// <summary>
		/// Defaults that SaveSign sends for any property left unset; sign_guid is replaced by the
		/// constructor.
		/// </summary>
		private System.Guid sign_guid = System.Guid.Empty;
		private System.Guid	entry_guid = System.Guid.Empty;
		private string animal_science_name = "";
		private string animal_common_name = "";
		private string sign_type = "";
		private string another_type = "";
		private string sign_descr = "";
		private float sign_width = 0;
		private float sign_length = 0;
		private float sign_height = 0;
		private string size_units = "";
		private float sign_weight = 0;
		private string weight_units = "";
		private string sign_position = "";
		/// <summary>
		/// Notes start as an empty array rather than null.
		/// </summary>
		private byte[] sign_notes = new byte[0];		
		
		#endregion
	}
	#endregion
}
