/*
 * Reads and writes animal sighting records and their per-unit rows by building FbCommand objects
 * with named parameters and passing them to the AbstractDAL runners. Each public method wraps its
 * database call in a try, logs any exception through its own ErrorHandler and returns a neutral
 * value (false, 0 or null) instead of throwing. Callers therefore learn of failure only through
 * those values. Guid arguments are sent in their string form in VarChar(40) parameters, and
 * SaveAnimal builds its fifteen-parameter call through SetParameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;

namespace DBLibrary
{
	/// <summary>
	/// Реализует доступ к данным об атрибутах пакета "Животные"
	/// </summary>
	public class AnimalDAL : AbstractDAL
	{
		/// <summary>
		/// Separate from the base class's private logger, so an error raised inside a base runner
		/// is logged there before it is rethrown and logged again here.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();
		
		public AnimalDAL()	{	}
		
		/// <summary>
		/// Вспомагательный метод установки параметров команд запроса базе данных
		/// </summary>
		private void SetParameters(FbCommand command, Guid animal_guid, Guid entry_guid, string object_type, string animal_science_name, string animal_common_name, 
			string species_code, string animal_descr, string animals_count, int animals_exact_count, float distance_to, 
			string distance_units, byte[] animal_notes, Guid place_guid, string place_type, DateTime object_datetime)
		{
			// Guid.ToString() gives the 36-character hyphenated form, which fits the 40-character
			// parameter.
			FbParameter param = new FbParameter("@animal_guid", FbDbType.VarChar, 40);
			param.Value = animal_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter("@entry_guid", FbDbType.VarChar, 40);
			param.Value = entry_guid.ToString();
			command.Parameters.Add(param);
          
			param = new FbParameter("@object_type", FbDbType.VarChar, 50);
			// Calls ToString on object_type, so a null object_type throws here, outside
			// SaveAnimal's try, unlike the other string arguments, which are passed as they are.
			param.Value = object_type.ToString();
			command.Parameters.Add(param);

			param = new FbParameter("@animal_science_name", FbDbType.VarChar, 200);
			param.Value = animal_science_name;
			command.Parameters.Add(param);

			param = new FbParameter("@animal_common_name", FbDbType.VarChar, 200);
			param.Value = animal_common_name;
			command.Parameters.Add(param);
			
			param = new FbParameter("@species_code", FbDbType.VarChar, 50);
			param.Value = species_code;
			command.Parameters.Add(param);

			param = new FbParameter("@animal_descr", FbDbType.VarChar, 2000);
			param.Value = animal_descr;
			command.Parameters.Add(param);

			// animals_count is a text value of at most 2 characters, kept apart from the integer
			// animals_exact_count.
			param = new FbParameter("@animals_count", FbDbType.VarChar, 2);
			param.Value = animals_count;
			command.Parameters.Add(param);

			param = new FbParameter("@animals_exact_count", FbDbType.Integer);
			param.Value = animals_exact_count;
			command.Parameters.Add(param);

			param = new FbParameter("@distance_to", FbDbType.Float);
			param.Value = distance_to;
			command.Parameters.Add(param);

			param = new FbParameter("@distance_units", FbDbType.VarChar, 2);
			param.Value = distance_units;
			command.Parameters.Add(param);
			
			// Notes travel as a raw byte array in a Binary parameter.
			param = new FbParameter("@animal_notes", FbDbType.Binary);
			param.Value = animal_notes;
			command.Parameters.Add(param);

			param = new FbParameter("@place_guid", FbDbType.VarChar, 40);
			param.Value = place_guid.ToString();
			command.Parameters.Add(param);

			param = new FbParameter("@place_type", FbDbType.VarChar, 50);
			param.Value = place_type;
			command.Parameters.Add(param);
			
			param = new FbParameter("@object_datetime", FbDbType.TimeStamp);
			param.Value = object_datetime;
			command.Parameters.Add(param);
 		}

		/// <summary>
		/// Сохраняет данные об одной записи в БД
		/// </summary>
		/// <returns>индикатор успешного завершения функции ExecuteReturnObject</returns>
		public bool SaveAnimal(Guid animal_guid, Guid entry_guid, string object_type, string animal_science_name, string animal_common_name, 
			string species_code, string animal_descr, string animals_count, int animals_exact_count, float distance_to, 
			string distance_units, byte[] animal_notes, Guid place_guid, string place_type, DateTime object_datetime)
		{
			FbCommand command = new FbCommand(); 
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "pr_Save_Animal";
			SetParameters(command, animal_guid, entry_guid, object_type, animal_science_name, animal_common_name, species_code, animal_descr, animals_count, animals_exact_count, distance_to, distance_units, animal_notes, place_guid, place_type, object_datetime);
			int result = 0;
			// Parameter building above runs outside this try; only the database call and the cast
			// are guarded.
			try
			{
				// True only when the procedure's scalar is exactly 1; any exception, including a
				// failed cast when the scalar is null or not a boxed int, is logged and leaves
				// result at 0, so the method returns false.
				result = (int)ExecuteReturnObject (command, CommandType.StoredProcedure);
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
			}
			return  (result == 1);
		}

		/// <summary>
		/// Загружает данные об одной записи из БД
		/// </summary>
		/// <returns>кол-во прочитанных записей</returns>
		public int GetAnimalByGuid(Guid animal_guid, out Guid entry_guid, out string animal_science_name, out string animal_common_name, 
			out string species_code, out string animal_descr, out string animals_count, out int animals_exact_count, out float distance_to, 
			out string distance_units, out byte[] animal_notes, out Guid place_guid, out string place_type, out DateTime object_datetime)
		{
			FbCommand command=new FbCommand();
			command.CommandType = CommandType.Text;
			// The left outer join keeps an animal row even without a matching sighting object; in
			// that case the object datetime, place guid and place type columns come back null.
			command.CommandText = "select a.*, o.object_datetime, o.object_place_guid, o.object_place_type from tbl_Animals a left outer join tbl_sighting_objects o on " +
            " a.animal_guid = o.object_guid where animal_guid =  @animal_guid";
			FbParameter param=new FbParameter("@animal_guid", FbDbType.VarChar, 40);
			param.Value = animal_guid.ToString();
			command.Parameters.Add(param);
			DataTable table=null;
			// Every out parameter is preset before the query, so each one is assigned on every
			// path and the caller gets empty defaults when nothing is read.
			entry_guid = Guid.Empty;
			animal_science_name = "";
			animal_common_name = "";
			species_code = "";
			animal_descr = "";
			animals_count = "";
			animals_exact_count = 0;
			distance_to = 0;
			distance_units ="";
			animal_notes = new byte[0];
			place_guid = Guid.Empty;
			place_type = "";
			object_datetime = DateTime.MinValue;
			int result = 0;
			try
			{
				table = this.ExecuteReturnTable(command, CommandType.Text);
				// Fields are read only when exactly one row matches; zero rows or duplicates leave
				// the defaults and return 0, so the result is 1 or 0.
				if ((table != null) & (table.Rows.Count == 1))
				{
					// Columns are read by name: the animal fields come from a.*, the place and
					// datetime fields from the joined o columns.
					DBValue.GetData(table.Rows[0]["entry_guid"], ref entry_guid);
					DBValue.GetData(table.Rows[0]["animal_science_name"], ref animal_science_name);
					DBValue.GetData(table.Rows[0]["animal_common_name"], ref animal_common_name);
					DBValue.GetData(table.Rows[0]["species_code"], ref species_code);
					DBValue.GetData(table.Rows[0]["animal_descr"], ref animal_descr);
					DBValue.GetData(table.Rows[0]["animals_count"], ref animals_count);
					DBValue.GetData(table.Rows[0]["animals_exact_count"], ref animals_exact_count);
					DBValue.GetData(table.Rows[0]["distance_to"], ref distance_to);
					DBValue.GetData(table.Rows[0]["distance_units"], ref distance_units);
					DBValue.GetData(table.Rows[0]["animal_notes"], ref animal_notes);
					DBValue.GetData(table.Rows[0]["object_place_guid"], ref place_guid);
					DBValue.GetData(table.Rows[0]["object_place_type"], ref place_type);
					DBValue.GetData(table.Rows[0]["object_datetime"], ref object_datetime);
					result = table.Rows.Count;
				}
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
			}
			return result;
		}
        
		/// <summary>
		/// Удаляет одну запись из БД
		/// </summary>
		/// <returns>кол-во удаленных записей</returns>
		public int DeleteAnimal(Guid animal_guid)
		{
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "delete from tbl_Animals where animal_guid = @animal_guid";
			FbParameter param = new FbParameter("@animal_guid", FbDbType.VarChar, 40);
			param.Value = animal_guid.ToString();
			command.Parameters.Add(param);
			int result = 0;
			try
			{
				// result receives the affected-row count, for example 1 when one animal row is
				// removed; it stays 0 if the command throws.
				ExecuteReturnVoid(command, out result, CommandType.Text);
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
			}
			return result;
		}

		/// <summary>
		/// Загружает данные о всех особях в одной записи из БД
		/// </summary>
		/// <returns>таблица особей</returns>
		public DataTable GetAllAnimalUnits(Guid animal_guid)
		{
			FbCommand command=new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			// Returns each unit's guid, number and the first 100 characters of its description,
			// ordered by ascending animal_unit_number.
			command.CommandText = "select animal_unit_guid, animal_unit_number, substring(animal_descr from 1 for 100) as animal_descr from tbl_Animalunits where animal_guid = @animal_guid order by animal_unit_number";
			FbParameter param=new FbParameter("@animal_guid", FbDbType.VarChar, 40);
			param.Value = animal_guid.ToString();
			command.Parameters.Add(param);
			DataTable table=null;

			try
			{
				// On an exception table stays null and null is returned, so callers must check for
				// it; on success the table is named "TableAnimalUnits".
				table = this.ExecuteReturnTable(command, CommandType.StoredProcedure);
				table.TableName = "TableAnimalUnits";
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
			}
			return table;
		}
		/// <summary>
		/// Удаляет данные об одной особи записи из БД
		/// </summary>
		/// <returns>индикатор успешного удаления</returns>
		public bool DeleteAnimalUnit(Guid animal_unit_guid, int animal_unit_number)
		{
			FbCommand command=new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "PR_DELETE_ANIMAL_UNIT";
			FbParameter param=new FbParameter("@animal_unit_guid", FbDbType.VarChar, 40);
			param.Value = animal_unit_guid.ToString();
			command.Parameters.Add(param);
			// The unit is identified by its guid together with its number.
			param = new FbParameter("@animal_unit_number", FbDbType.Integer);
			param.Value = animal_unit_number;
			command.Parameters.Add(param);
			int result = 0;

			try
			{
				// As in SaveAnimal, the method is true only when the procedure's scalar equals 1,
				// and any failure gives false.
				result = (int)ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
			}
			return (result ==1);
		}

		/// <summary>
		/// Перемещает данные об одной особи в записи в БД вверх или вниз по иерархии
		/// </summary>
		/// <returns>результат выполнения функции(1-успешно, 0-не успешно)</returns>
		public bool MoveUnit(Guid animal_guid, int animal_unit_number, char direction_char)
		{
			FbCommand command=new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "PR_MOVE_ANIMAL_UNIT";
			FbParameter param=new FbParameter("@animal_guid", FbDbType.VarChar, 40);
			param.Value = animal_guid.ToString();
			command.Parameters.Add(param);
			param = new FbParameter("@animal_unit_number", FbDbType.Integer);
			param.Value = animal_unit_number;
			command.Parameters.Add(param);
			// The direction is passed as a single character for the procedure to interpret.
			param = new FbParameter("@direction_char", FbDbType.Char, 1);
			param.Value = direction_char;
			command.Parameters.Add(param);
			int result = 0;
      
			try
			{
				// Uses the affected-row count rather than a scalar, so the method returns true
				// only when exactly 1 row is reported, and any exception gives false.
				ExecuteReturnVoid(command, out result, CommandType.StoredProcedure);
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
			}
			return (result == 1);
		}
	}//class AnimalDAL
}//namespace DBLibrary
