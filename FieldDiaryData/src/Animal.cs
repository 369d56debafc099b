/*
 * Maps two kinds of sighting records to the data layer: an observed animal group tied to an entry,
 * and the per-unit details recorded for such a group. Each class keeps its row values in private
 * fields and exposes them through plain properties. Each class has one static DAL instance shared
 * by every object of that class, and the properties' values are handed to it. Saving sends the
 * current field values in one call. Loading creates a fresh object, sets its key and lets the DAL
 * fill the remaining fields through out parameters, returning null unless the DAL returns exactly
 * 1. Units are listed and reordered through the parent animal's key.
 */
using System;

namespace FieldDiaryData
{
	#region Animal

	/// <summary>
	/// Объект наблюдений типа "Животное"
	/// </summary>
	public class Animal : SightingObject
	{
		#region Constructors

		/// <summary>
		/// Field initializers run before this body, so the Guid.Empty defaults are replaced. Every
		/// new Animal gets a fresh random key and a count code of "S". Through GetType it also gets
		/// the runtime class name as object_type ("Animal" for a plain Animal), which Save later
		/// stores.
		/// </summary>
		public Animal() : base()
		{
			animal_guid = System.Guid.NewGuid();
			animals_count = "S";
			object_type = this.GetType().Name;
		}

		#endregion

		#region Properties

		public System.Guid AnimalGuid
		{get {return animal_guid;} set{animal_guid = value;}}
		public System.Guid EntryGuid
		{get {return entry_guid;} set{entry_guid = value;}}
		public string AnimalScienceName
		{get {return animal_science_name;} set{animal_science_name = value;}}
		public string AnimalCommon_Name
		{get {return animal_common_name;} set{animal_common_name = value;}}
		public string SpeciesCode
		{get {return species_code;} set{species_code = value;}}
		public string AnimalDescr
		{get {return animal_descr;} set{animal_descr = value;}}
		public string AnimalsCount
		{get {return animals_count;} set{animals_count = value;}}
		public int AnimalsExactCount
		{get {return animals_exact_count;} set{animals_exact_count = value;}}
		public float DistanceTo
		{get {return distance_to;} set{distance_to = value;}}
		public string DistanceUnits
		{get {return distance_units;} set{distance_units = value;}}
		public byte[] AnimalNotes
		{get {return animal_notes;} set{animal_notes = value;}}

		#endregion

		#region Methods

		/// <summary>
		/// Вносит данные об объекте наблюдений в базу
		/// </summary>
		/// <returns>IsSuccessfull</returns>
		public bool Save()
		{
			// Besides object_type, the only inherited SightingObject fields passed are place_guid,
			// place_type and object_datetime; the DAL's boolean is returned unchanged.
			return dal.SaveAnimal(animal_guid, entry_guid, object_type, 
				animal_science_name, animal_common_name, species_code, 
				animal_descr, animals_count, animals_exact_count, 
				distance_to, distance_units, animal_notes,
				place_guid, place_type, object_datetime);
		}
		
		/// <summary>
		/// Возвращает объект Animal, который в таблице animals имеет указанный AnimalGuid
		/// Если по нему ничего не найдено, возвращает null
		/// </summary>
		/// <param name="AnimalGuid"></param>
		/// <returns></returns>
		public static Animal GetAnimalByGuid(Guid AnimalGuid)
		{
			// The constructor gives this temporary object a new key and the current time. Both are
			// placeholders: the key is replaced by the argument on the next line and the time by
			// the DAL's out value.
			Animal a = new Animal();
			a.AnimalGuid = AnimalGuid;

			// Because out arguments must be assigned by the callee, every listed field is
			// overwritten whatever the result, while object_type is not read back and keeps the
			// constructor's value. A result of 1 returns the filled object; 0 or any other value
			// gives null, so callers must check for null.
			if(dal.GetAnimalByGuid(a.animal_guid, out a.entry_guid,
				out a.animal_science_name, out a.animal_common_name, out a.species_code,
				out a.animal_descr, out a.animals_count, out a.animals_exact_count,
				out a.distance_to, out a.distance_units, out a.animal_notes,
				out a.place_guid, out a.place_type, out a.object_datetime) == 1)
				return a;
			else
				return null;
		}

		/// <summary>
		/// Возвращает DataTable со всеми единицами учета для текущего объекта
		/// </summary>
		/// <returns></returns>
		public System.Data.DataTable GetAllAnimalUnits()
		{
			// Units are looked up by this object's key, so on an Animal that was never loaded this
			// is the key made in the constructor.
			return dal.GetAllAnimalUnits(this.animal_guid);
		}

		/// <summary>
		/// Удаляет объекта животных с указанным AnimalGuid (из таблицы animals).
		/// </summary>
		/// <param name="AnimalGuid">Объект animals с указанным AnimalGuid будет удален</param>
		/// <returns></returns>
		public static bool DeleteAnimal(Guid AnimalGuid)
		{
			// True only when the DAL returns exactly 1; 0 or any larger value gives false.
			return (dal.DeleteAnimal(AnimalGuid) == 1);
		}

		/// <summary>
		/// Удаление единицы учета данного объекта
		/// </summary>
		/// <param name="animal_unit_guid"></param>
		/// <param name="animal_unit_number"></param>
		/// <returns></returns>
		public bool DeleteAnimalUnit(Guid animal_unit_guid, int animal_unit_number)
		{
			// Unlike AnimalUnit.DeleteUnit, this passes the unit number as well and returns the
			// DAL's boolean directly instead of comparing a count with 1.
			return dal.DeleteAnimalUnit(animal_unit_guid, animal_unit_number);
		}

		/// <summary>
		/// Перемещение единицы учета данного объекта
		/// </summary>
		/// <param name="animal_uid"></param>
		/// <param name="animal_unit_number"></param>
		/// <param name="direction_char"></param>
		public void MoveUnit(Guid animal_uid, int animal_unit_number, char direction_char)
		{
			// The key sent is this object's animal_guid; the number and direction character go to
			// the DAL unchanged, and nothing is returned to the caller.
			dal.MoveUnit(this.animal_guid, animal_unit_number, direction_char);
		}
		#endregion

		#region Private Полоя для Animal
		
		/// <summary>
		/// доступ к AnimalDAL
		/// </summary>
		private static DBLibrary.AnimalDAL dal = new DBLibrary.AnimalDAL();

		/// <summary>
		/// Defaults that Save sends for any property left unset; animal_guid and animals_count are
		/// replaced by the constructor.
		/// </summary>
		Guid animal_guid = System.Guid.Empty;
		Guid entry_guid = System.Guid.Empty;
		string animal_science_name = "";
		string animal_common_name = "";
		string species_code = "";
		string animal_descr = "";
		string animals_count = "";
		int animals_exact_count = 0;
		float distance_to = 0;
		string distance_units = "";
		byte[] animal_notes = new byte[0];
		
		#endregion
	}

	#endregion

	#region Animal Unit
	
	/// <summary>
	/// Содержит информацию об единице учета для объекта животных
	/// </summary>
	public class AnimalUnit : SightingObject
	{
		#region Constructors

		/// <summary>
		/// object_type is not set here, so an AnimalUnit keeps the base class's empty string; the
		/// fresh key replaces the Guid.Empty initializer.
		/// </summary>
		public AnimalUnit() : base()
		{
			animal_unit_guid = System.Guid.NewGuid();
			sex = "0"; //no sex
		}

		#endregion

		#region Properties

		public System.Guid AnimalUnitGuid
		{get {return animal_unit_guid;} set{animal_unit_guid = value;}}
		public System.Guid AnimalGuid
		{get {return animal_guid;} set{animal_guid = value;}}
		public int AnimalUnitNumber
		{get {return animal_unit_number;} set{animal_unit_number = value;}}
		public string AnimalDescription
		{get {return animal_descr;} set{animal_descr = value;}}
		public int AnimalUnitsCount
		{get {return animal_units_count;} set{animal_units_count = value;}}
		public float AnimalWidth
		{get {return animal_width;} set{animal_width = value;}}
		public float AnimalLength
		{get {return animal_length;} set{animal_length = value;}}
		public float AnimalHeight
		{get {return animal_height;} set{animal_height = value;}}
		public string SizeUnits
		{get {return size_units;} set{size_units = value;}}
		public float AnimalWeight
		{get {return animal_weight;} set{animal_weight = value;}}
		public string WeightUnits
		{get {return weight_units;} set{weight_units = value;}}
		public string Behaviour
		{get {return behaviour;} set{behaviour = value;}}
		public string Sounds
		{get {return sounds;} set{sounds = value;}}
		public string Sex
		{get {return sex;} set{sex = value;}}
		public string Age
		{get {return age;} set{age = value;}}
		public string Head
		{get {return head;} set{head = value;}}
		public string Beak
		{get {return beak;} set{beak = value;}}
		public string Breast
		{get {return breast;} set{breast = value;}}
		public string Back
		{get {return back;} set{back = value;}}
		public string Wings
		{get {return wings;} set{wings = value;}}
		public string Tail
		{get {return tail;} set{tail = value;}}
		public string Legs
		{get {return legs;} set{legs = value;}}
		public string Features
		{get {return features;} set{features = value;}}
		public byte[] AnimalUnitNotes
		{get {return animal_unit_notes;} set{animal_unit_notes = value;}}

		#endregion

		#region Methods

		/// <summary>
		/// Вносит данные об объекте наблюдений в базу
		/// </summary>
		/// <returns>IsSuccessfull</returns>
		public bool SaveAnimalUnit()
		{
			// No inherited SightingObject field is passed, so a unit's place, time and object type
			// are not saved by this call. If animal_guid was never set, the unit is saved with
			// Guid.Empty as its parent key.
			return dal.SaveAnimalUnit(animal_unit_guid, animal_guid, animal_unit_number,
				animal_descr, animal_units_count, animal_width, animal_length,
				animal_height, size_units, animal_weight, weight_units, behaviour,
				sounds, sex, age, head, beak, breast, back, wings, tail, legs, features,
				animal_unit_notes);
		}
		
		/// <summary>
		/// Возвращает объект AnimalUnit, который в таблице animals_units имеет указанный AnimalUnitGuid
		/// Если по нему ничего не найдено, возвращает null
		/// </summary>
		/// <param name="AnimalUnitGuid"></param>
		/// <returns></returns>
		public static AnimalUnit GetUnitByGuid(Guid AnimalUnitGuid)
		{
			AnimalUnit aU = new AnimalUnit();
			aU.animal_unit_guid = AnimalUnitGuid;

			// Same rule as Animal.GetAnimalByGuid: all listed fields are overwritten through out
			// arguments, and only a result of exactly 1 returns the object; any other value gives
			// null.
			if(dal.GetAnimalUnitByGuid(aU.animal_unit_guid, out aU.animal_guid, out aU.animal_unit_number,
				out aU.animal_descr, out aU.animal_units_count, out aU.animal_width, out aU.animal_length,
				out aU.animal_height, out aU.size_units, out aU.animal_weight, out aU.weight_units, out aU.behaviour,
				out aU.sounds, out aU.sex, out aU.age, out aU.head, out aU.beak, out aU.breast, 
				out aU.back, out aU.wings, out aU.tail, out aU.legs, out aU.features,
				out aU.animal_unit_notes) == 1)
				return aU;
			else
				return null;
		}
		
		/// <summary>
		/// Удаляет единицу учета с указанным AnimalUnitGuid.
		/// </summary>
		/// <param name="AnimalUnitGuid">Единица учета с указанным AnimalUnitGuid будет удалена</param>
		/// <returns></returns>
		public static bool DeleteUnit(Guid AnimalUnitGuid)
		{
			// This DAL's delete takes only the unit key and returns a count, so true means it
			// returned exactly 1.
			return (dal.DeleteAnimalUnit(AnimalUnitGuid) == 1);
		}

		#endregion

		/// <summary>
		/// доступ к AnimalUnitDAL
		/// </summary>
		private static DBLibrary.AnimalUnitDAL dal = new DBLibrary.AnimalUnitDAL();

		#region Private Полоя для AnimalUnit
		/// <summary>
		/// Defaults a new unit saves for any property left unset; sex starts as "" but the
		/// constructor sets it to "0".
		/// </summary>
		private System.Guid animal_unit_guid = System.Guid.Empty;
		private System.Guid	animal_guid = System.Guid.Empty;
		private int	animal_unit_number = 0;
		private string animal_descr = "";
		private int	animal_units_count = 0;
		private float animal_width = 0;
		private float animal_length = 0;
		private float animal_height = 0;
		private string size_units = "";
		private float animal_weight = 0;
		private string weight_units = "";
		private string behaviour = "";
		private string sounds = "";
		private string sex = "";
		private string age = "";
		private string head = "";
		private string beak = "";
		private string breast = "";
		private string back = "";
		private string wings = "";
		private string tail = "";
		private string legs = "";
		private string features = "";
		private byte[] animal_unit_notes = new byte[0];
		#endregion
	}

	#endregion
}
