/*
 * Holds the fields shared by Animal, AnimalUnit, Nest, Sign and UserObject as protected members,
 * so subclasses read and fill them directly, as their loaders do with out arguments.
 */
using System;

namespace FieldDiaryData
{
	#region Ableto

	/// <summary>
	/// Базовый класс для Animal, Sign, UserObject
	/// </summary>
	public class SightingObject
	{
		#region Constructors

		public SightingObject()
		{
		}

		#endregion

		#region Properties

		public System.Guid ObjectGuid
		{get {return object_guid;} set{object_guid = value;}}
		public string ObjectType
		{get {return object_type;} set{object_type = value;}}
		public string UserType
		{get {return user_type;} set{user_type = value;}}
		public System.Guid SightingGuid
		{get {return sighting_guid;} set{sighting_guid = value;}}
		public int ObjectNumber
		{get {return object_number;} set{object_number = value;}}
		public DateTime ObjectDateTime
		{get {return object_datetime;} set{object_datetime = value;}}
		public System.Guid PlaceGuid
		{get {return place_guid;} set{place_guid = value;}}
		public string PlaceType
		{get {return place_type;} set{place_type = value;}}

		#endregion

		#region Protected-поля
		protected System.Guid object_guid = System.Guid.Empty;
		/// <summary>
		/// Empty here; the Animal, Nest, Sign and UserObject constructors set it to their runtime
		/// class name.
		/// </summary>
		protected string object_type = "";
		protected string user_type = "";
		protected System.Guid sighting_guid = System.Guid.Empty;
		protected int object_number = 0;
		/// <summary>
		/// Set when the object is constructed, so a new sighting defaults to its creation time; the
		/// Animal, Nest, Sign and UserObject loaders overwrite it with the stored value.
		/// </summary>
		protected DateTime object_datetime = System.DateTime.Now;
		protected System.Guid place_guid = System.Guid.Empty;
		protected string place_type = "";
		#endregion
	}

	#endregion	

}
