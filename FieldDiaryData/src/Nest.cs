/*
 * Maps a nest sighting, with its eggs, young and parent behaviour, to the data layer through one
 * NestDAL instance shared by all Nest objects. SaveNest sends the current field values in a single
 * call, including object_type and the inherited place and time. GetNestByGuid builds a new Nest,
 * sets its key and lets the DAL fill every other field through out parameters, returning null
 * unless the DAL returns exactly 1. DeleteNest removes a row by key.
 */
using System;

namespace FieldDiaryData
{
	#region Nest
	/// <summary>
	/// Объект наблюдений типа "Гнездо"
	/// </summary>
	public class Nest : SightingObject
	{
		#region Constructors

		/// <summary>
		/// Runs after the field initializers, so the new random key replaces Guid.Empty and
		/// object_type becomes the runtime class name, "Nest" for a plain Nest.
		/// </summary>
		public Nest() : base()
		{
			nest_guid = System.Guid.NewGuid();
			object_type = this.GetType().Name;
		}

		#endregion

		#region Properties

		public System.Guid NestGuid
		{get {return nest_guid;} set{nest_guid = value;}}
		public System.Guid EntryGuid
		{get {return entry_guid;} set{entry_guid = value;}}
		public string AnimalScienceName
		{get {return animal_science_name;} set{animal_science_name = value;}}
		public string AnimalCommon_Name
		{get {return animal_common_name;} set{animal_common_name = value;}}
		public string NestDescr
		{get {return nest_descr;} set{nest_descr = value;}}
		public string NestPosition
		{get {return nest_position;} set{nest_position = value;}}
		public float HeightNestAt
		{get {return height_nest_at;} set{height_nest_at = value;}}
		public string HeightNestAtUnits
		{get {return height_nest_at_units;} set{height_nest_at_units = value;}}
		public float NestHeight
		{get {return nest_height;} set{nest_height = value;}}
		public float NestDiameter
		{get {return nest_diameter;} set{nest_diameter = value;}}
		public float NestWallWidth
		{get {return nest_wall_width;} set{nest_wall_width = value;}}
		public string SizeUnits
		{get {return size_units;} set{size_units = value;}}
		public float NestWeight
		{get {return nest_weight;} set{nest_weight = value;}}
		public string WeightUnits
		{get {return weight_units;} set{weight_units = value;}}
		public string MaterialMadeOf
		{get {return material_made_of;} set{material_made_of = value;}}
		/// <summary>
		/// Egg and young counts and the young's age are short, so values must fit in -32768 to
		/// 32767.
		/// </summary>
		public short EggsCount
		{get {return eggs_count;} set{eggs_count = value;}}
		public float EggHeight
		{get {return egg_height;} set{egg_height = value;}}
		public float EggMaxWidth
		{get {return egg_max_width;} set{egg_max_width = value;}}
		public string EggSizeUnits
		{get {return egg_size_units;} set{egg_size_units = value;}}
		public float EggWeight
		{get {return egg_weight;} set{egg_weight = value;}}
		public string EggWeightUnits
		{get {return egg_weight_units;} set{egg_weight_units = value;}}
		public string EggForm
		{get {return egg_form;} set{egg_form = value;}}
		public string EggMarking
		{get {return egg_marking;} set{egg_marking = value;}}
		public short PoultsCount
		{get {return poults_count;} set{poults_count = value;}}
		public short Poults_Age
		{get {return poults_age;} set{poults_age = value;}}
		public string PoultsDescr
		{get {return poults_descr;} set{poults_descr = value;}}
		public string ParentsBehaviour
		{get {return parents_behaviour;} set{parents_behaviour = value;}}
		public byte[] NestNotes
		{get {return nest_notes;} set{nest_notes = value;}}

		#endregion

		#region Methods

		public bool SaveNest()
		{
			// Passes object_type and the inherited place_guid, place_type and object_datetime
			// along with the nest fields. Other inherited fields such as object_number are not
			// sent, and the DAL's boolean is returned unchanged.
			return dal.SaveNest(nest_guid, entry_guid, object_type,
				animal_science_name, animal_common_name, nest_descr, nest_position, height_nest_at,
				height_nest_at_units, nest_height, nest_diameter, nest_wall_width, size_units,
				nest_weight, weight_units, material_made_of, eggs_count, egg_height, egg_max_width, 
				egg_size_units, egg_weight, egg_weight_units, egg_form, egg_marking,	poults_count, 
				poults_age, poults_descr, parents_behaviour, nest_notes, 
				place_guid, place_type, object_datetime);
		}
		
		/// <summary>
		/// Возвращает объект Nest, который в таблице nests имеет указанный NestGuid
		/// Если по нему ничего не найдено, возвращает null
		/// </summary>
		/// <param name="NestGuid"></param>
		/// <returns></returns>
		public static Nest GetNestByGuid(Guid NestGuid)
		{
			// The constructor's key and creation time on this object are placeholders: the key is
			// replaced on the next line and the time by the DAL's out value.
			Nest n = new Nest();
			n.nest_guid = NestGuid;

			// Every listed field is assigned through out arguments whatever the outcome, but only
			// a result of exactly 1 returns the object; 0 or any other value gives null.
			// object_type is not read back, so it keeps the constructor's value.
			if(dal.GetNestByGuid(n.nest_guid, out n.entry_guid, out n.animal_science_name,
				out n.animal_common_name, out n.nest_descr, out n.nest_position, out n.height_nest_at,
				out n.height_nest_at_units, out n.nest_height, out n.nest_diameter, out n.nest_wall_width,
				out n.size_units, out n.nest_weight, out n.weight_units, out n.material_made_of,
				out n.eggs_count, out n.egg_height, out n.egg_max_width, out n.egg_size_units,
				out n.egg_weight, out n.egg_weight_units, out n.egg_form, out n.egg_marking,
				out n.poults_count, out n.poults_age, out n.poults_descr, out n.parents_behaviour,
				out n.nest_notes, out n.place_guid, out n.place_type, out n.object_datetime) == 1)
				return n;
			else
				return null;
		}
		/// <summary>
		/// Удаляет объекта гнезд с указанным NestGuid (из таблицы nests).
		/// </summary>
		/// <param name="NestGuid">Объект nests с указанным NestGuid будет удален</param>
		/// <returns></returns>
		public static bool DeleteNest(Guid NestGuid)
		{
			// True only when the DAL returns exactly 1.
			return (dal.DeleteNest(NestGuid) == 1);
		}

		#endregion

		#region Private Полоя для Nest
		
		/// <summary>
		/// Доступ к NestDAL
		/// </summary>
		private static DBLibrary.NestDAL dal = new DBLibrary.NestDAL();

		/// <summary>
		/// Defaults that SaveNest sends for any property left unset: numeric measures start at 0,
		/// and text and unit fields start as the empty string.
		/// </summary>
		private System.Guid nest_guid = System.Guid.Empty;
		private System.Guid entry_guid = System.Guid.Empty;
		private string animal_science_name = "";
		private string animal_common_name = "";
		private string nest_descr = "";
		private string nest_position = "";
		private float height_nest_at = 0;
		private string height_nest_at_units = "";
		private float nest_height = 0;
		private float nest_diameter = 0;
		private float nest_wall_width = 0;
		private string size_units = "";
		private float nest_weight = 0;
		private string weight_units = "";
		private string material_made_of = "";
		private short eggs_count = 0;
		private float egg_height = 0;
		private float egg_max_width = 0;
		private string egg_size_units = "";
		private float egg_weight = 0;
		private string egg_weight_units = "";
		private string egg_form = "";
		private string egg_marking = "";
		private short poults_count = 0;
		private short poults_age = 0;
		private string poults_descr = "";
		private string parents_behaviour = "";
		/// <summary>
		/// Notes start as an empty array rather than null.
		/// </summary>
		private byte[] nest_notes = new byte[0];
		#endregion
	}

	#endregion
}
