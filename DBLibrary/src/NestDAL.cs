/*
 * Reads, writes and deletes nest records. SaveNest passes thirty-two values through SetParameters
 * to the stored procedure pr_Save_Nest, including the place Guid, place type and timestamp.
 * GetNestByGuid reads those three values back from tbl_sighting_objects, joined to the nest's row
 * in tbl_NestUnits. DeleteNest removes the nest row by Guid. Each public method catches exceptions
 * from the database call, logs them through the class's static ErrorHandler and signals failure
 * through its return value: false from saving, 0 from reading or deleting.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Xml.Serialization;

using CommonLibrary;

namespace DBLibrary
{
	/// <summary>
	/// Class for access DataBase
	/// </summary>
	public class NestDAL : AbstractDAL
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public NestDAL()
		{
		}
		/// <summary>
		/// Static, so one logger is shared by all NestDAL instances; every catch block below writes
		/// the exception with the local time of the failure.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();

        /// <summary>
        /// метод для установки пареметров объекта
        /// </summary>
        private void SetParameters(FbCommand command, Guid nest_guid, Guid entry_guid, string object_type, string animal_science_name, string animal_common_name, string nest_descr, string nest_position, float height_nest_at, string height_nest_at_units, float nest_height, float nest_diameter, float nest_wall_width, string size_units, float nest_weight, string weight_units, string material_made_of, short eggs_count, float egg_height, float egg_max_width, string egg_size_units, float egg_weight, string egg_weight_units, string egg_form, string egg_marking, short poults_count, short poults_age, string poults_descr, string parents_behaviour, byte[] nest_notes, Guid place_guid, string place_type, DateTime object_datetime)
        {
            // Both Guids are sent as 36-character strings inside 40-character VarChar parameters.
            FbParameter parameter = new FbParameter("@nest_guid", FbDbType.VarChar, 40); parameter.Value = nest_guid.ToString(); command.Parameters.Add(parameter);
            parameter = new FbParameter("@entry_guid", FbDbType.VarChar, 40); parameter.Value = entry_guid.ToString(); command.Parameters.Add(parameter);
            // A null text field is sent as a database null.
            parameter = new FbParameter("@object_type", FbDbType.VarChar, 50); parameter.Value = object_type; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_science_name", FbDbType.VarChar, 200); parameter.Value = animal_science_name; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_common_name", FbDbType.VarChar, 200); parameter.Value = animal_common_name; command.Parameters.Add(parameter);
            parameter = new FbParameter("@nest_descr", FbDbType.VarChar, 2000); parameter.Value = nest_descr; command.Parameters.Add(parameter);
            parameter = new FbParameter("@nest_position", FbDbType.VarChar, 500); parameter.Value = nest_position; command.Parameters.Add(parameter);
            // The nest's height above ground has its own two-character unit code in the next
            // parameter, separate from size_units, which covers the nest's own dimensions.
            parameter = new FbParameter("@height_nest_at", FbDbType.Float); parameter.Value = height_nest_at; command.Parameters.Add(parameter);
            parameter = new FbParameter("@height_nest_at_units", FbDbType.VarChar, 2); parameter.Value = height_nest_at_units; command.Parameters.Add(parameter);
            parameter = new FbParameter("@nest_height", FbDbType.Float); parameter.Value = nest_height; command.Parameters.Add(parameter);
            parameter = new FbParameter("@nest_diameter", FbDbType.Float); parameter.Value = nest_diameter; command.Parameters.Add(parameter);
            parameter = new FbParameter("@nest_wall_width", FbDbType.Float); parameter.Value = nest_wall_width; command.Parameters.Add(parameter);
            // size_units applies to nest_height, nest_diameter and nest_wall_width together, and
            // weight_units to nest_weight.
            parameter = new FbParameter("@size_units", FbDbType.VarChar, 2); parameter.Value = size_units; command.Parameters.Add(parameter);
            parameter = new FbParameter("@nest_weight", FbDbType.Float); parameter.Value = nest_weight; command.Parameters.Add(parameter);
            parameter = new FbParameter("@weight_units", FbDbType.VarChar, 2); parameter.Value = weight_units; command.Parameters.Add(parameter);
            parameter = new FbParameter("@material_made_of", FbDbType.VarChar, 2000); parameter.Value = material_made_of; command.Parameters.Add(parameter);
            // Counts use SmallInt to match the short arguments, so they range from -32768 to
            // 32767.
            parameter = new FbParameter("@eggs_count", FbDbType.SmallInt); parameter.Value = eggs_count; command.Parameters.Add(parameter);
            parameter = new FbParameter("@egg_height", FbDbType.Float); parameter.Value = egg_height; command.Parameters.Add(parameter);
            parameter = new FbParameter("@egg_max_width", FbDbType.Float); parameter.Value = egg_max_width; command.Parameters.Add(parameter);
            // Egg measurements carry their own unit codes, egg_size_units for height and width and
            // egg_weight_units for weight, so eggs can be measured in different units from the
            // nest.
            parameter = new FbParameter("@egg_size_units", FbDbType.VarChar, 2); parameter.Value = egg_size_units; command.Parameters.Add(parameter);
            parameter = new FbParameter("@egg_weight", FbDbType.Float); parameter.Value = egg_weight; command.Parameters.Add(parameter);
            parameter = new FbParameter("@egg_weight_units", FbDbType.VarChar, 2); parameter.Value = egg_weight_units; command.Parameters.Add(parameter);
            parameter = new FbParameter("@egg_form", FbDbType.VarChar, 500); parameter.Value = egg_form; command.Parameters.Add(parameter);
            parameter = new FbParameter("@egg_marking", FbDbType.VarChar, 500); parameter.Value = egg_marking; command.Parameters.Add(parameter);
            parameter = new FbParameter("@poults_count", FbDbType.SmallInt); parameter.Value = poults_count; command.Parameters.Add(parameter);
            parameter = new FbParameter("@poults_age", FbDbType.SmallInt); parameter.Value = poults_age.ToString(); command.Parameters.Add(parameter);
            parameter = new FbParameter("@poults_descr", FbDbType.VarChar, 2000); parameter.Value = poults_descr; command.Parameters.Add(parameter);
            parameter = new FbParameter("@parents_behaviour", FbDbType.VarChar, 2000); parameter.Value = parents_behaviour; command.Parameters.Add(parameter);
            // Notes are passed as a raw byte array in a Binary parameter.
            parameter = new FbParameter("@nest_notes", FbDbType.Binary); parameter.Value = nest_notes; command.Parameters.Add(parameter);
            // The place is identified by Guid text, alongside a place_type string of up to 50
            // characters.
            parameter = new FbParameter("@place_guid", FbDbType.VarChar, 40); parameter.Value = place_guid.ToString(); command.Parameters.Add(parameter);
            parameter = new FbParameter("@place_type", FbDbType.VarChar, 50); parameter.Value = place_type; command.Parameters.Add(parameter);
            // The DateTime goes into a TimeStamp parameter.
            parameter = new FbParameter("@object_datetime", FbDbType.TimeStamp); parameter.Value = object_datetime; command.Parameters.Add(parameter);
        }


		/// <summary>
		/// Сохранить объект
		/// </summary>
		public bool SaveNest(Guid nest_guid, Guid entry_guid, string object_type, string animal_science_name, string animal_common_name, string nest_descr, string nest_position, float height_nest_at, string height_nest_at_units, float nest_height, float nest_diameter, float nest_wall_width, string size_units, float nest_weight, string weight_units, string material_made_of, short eggs_count, float egg_height, float egg_max_width, string egg_size_units, float egg_weight, string egg_weight_units, string egg_form, string egg_marking, short poults_count, short poults_age, string poults_descr, string parents_behaviour, byte[] nest_notes, Guid place_guid, string place_type, DateTime object_datetime)
		{
			// The command is created here without a connection and is given to the AbstractDAL
			// helper together with its command type.
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "pr_Save_Nest";
			// The arguments must keep SetParameters' order. Many neighbours share a type, such as
			// the float sizes or the string unit codes, so a swap still compiles and stores values
			// in the wrong fields.
			SetParameters(command, nest_guid, entry_guid, object_type, animal_science_name, animal_common_name, nest_descr, nest_position, height_nest_at, height_nest_at_units, nest_height, nest_diameter, nest_wall_width, size_units, nest_weight, weight_units, material_made_of, eggs_count, egg_height, egg_max_width, egg_size_units, egg_weight, egg_weight_units, egg_form, egg_marking, poults_count, poults_age, poults_descr, parents_behaviour, nest_notes, place_guid, place_type, object_datetime);
			int _res = 0;
			try
			{
				// The procedure's single result is unboxed to int. A null or non-int result makes
				// the cast throw, which is logged, and the method then returns false.
				_res = (int)ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception e)
			{
				_error.LogWrite(e,DateTime.Now);
			}
			// True only when the procedure returned exactly 1. Any other number, or a logged
			// exception, gives false.
			return (_res == 1);
		}

		/// <summary>
		/// Получить объект
		/// </summary>
        public int GetNestByGuid(Guid nest_guid, out Guid entry_guid, out string animal_science_name, out string animal_common_name, out string nest_descr, out string nest_position, out float height_nest_at, out string height_nest_at_units, out float nest_height, out float nest_diameter, out float nest_wall_width, out string size_units, out float nest_weight, out string weight_units, out string material_made_of, out short eggs_count, out float egg_height, out float egg_max_width, out string egg_size_units, out float egg_weight, out string egg_weight_units, out string egg_form, out string egg_marking, out short poults_count, out short poults_age, out string poults_descr, out string parents_behaviour, out byte[] nest_notes, out Guid place_guid, out string place_type, out DateTime object_datetime)
		{
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // The left outer join keeps a nest that has no matching row in tbl_sighting_objects;
            // its object_datetime, object_place_guid and object_place_type then come back null. If
            // two sighting objects share the nest's Guid, the join yields two rows and the check
            // below treats the nest as not found.
            command.CommandText = "select n.*, o.object_datetime, o.object_place_guid, o.object_place_type from tbl_NestUnits n left outer join tbl_sighting_objects o on  n.nest_guid = o.object_guid where nest_guid =  @nest_guid";
			// The Guid is matched in the same text form that SetParameters sends.
			FbParameter parameter = new FbParameter("@nest_guid", FbDbType.VarChar, 40); parameter.Value = nest_guid.ToString(); command.Parameters.Add(parameter);
			DataTable dt = null;

			// Every out parameter is assigned before the query because C# requires it on every
			// path. The values seen after a failed or empty lookup are Guid.Empty, zeros, empty
			// strings, an empty byte array and DateTime.MinValue.
			entry_guid = Guid.Empty;
			animal_science_name = "";
			animal_common_name = "";
			nest_descr = "";
			nest_position = "";
			height_nest_at = (float)0;
			height_nest_at_units = "";
			nest_height = (float)0;
			nest_diameter = (float)0;
			nest_wall_width = (float)0;
			size_units = "";
			nest_weight = (float)0;
			weight_units = "";
			material_made_of = "";
			eggs_count = (short)0;
			egg_height = (float)0;
			egg_max_width = (float)0;
			egg_size_units = "";
			egg_weight = (float)0;
			egg_weight_units = "";
			egg_form = "";
			egg_marking = "";
			poults_count = (short)0;
			poults_age = (short)0;
			poults_descr = "";
			parents_behaviour = "";
			nest_notes = new byte[0];
			place_guid = Guid.Empty;
			place_type = "";
			// DateTime.MinValue marks a missing timestamp, since DateTime cannot be null.
			object_datetime = DateTime.MinValue;
			int _res = 0;
			try
			{
				dt = ExecuteReturnTable(command, CommandType.Text);
				// Exactly one row is required. Zero rows, or several rows produced by the join,
				// leave the defaults and return 0.
				if ((dt != null) && (dt.Rows.Count == 1))
				{
					// Each column goes to DBValue.GetData by ref, starting from the default set
					// above. If one conversion throws, the outputs copied before it keep row
					// values while the result stays 0.
					DBValue.GetData(dt.Rows[0]["entry_guid"], ref entry_guid);
					DBValue.GetData(dt.Rows[0]["animal_science_name"], ref animal_science_name);
					DBValue.GetData(dt.Rows[0]["animal_common_name"], ref animal_common_name);
					DBValue.GetData(dt.Rows[0]["nest_descr"], ref nest_descr);
					DBValue.GetData(dt.Rows[0]["nest_position"], ref nest_position);
					DBValue.GetData(dt.Rows[0]["height_nest_at"], ref height_nest_at);
					DBValue.GetData(dt.Rows[0]["height_nest_at_units"], ref height_nest_at_units);
					DBValue.GetData(dt.Rows[0]["nest_height"], ref nest_height);
					DBValue.GetData(dt.Rows[0]["nest_diameter"], ref nest_diameter);
					DBValue.GetData(dt.Rows[0]["nest_wall_width"], ref nest_wall_width);
					DBValue.GetData(dt.Rows[0]["size_units"], ref size_units);
					DBValue.GetData(dt.Rows[0]["nest_weight"], ref nest_weight);
					DBValue.GetData(dt.Rows[0]["weight_units"], ref weight_units);
					DBValue.GetData(dt.Rows[0]["material_made_of"], ref material_made_of);
					DBValue.GetData(dt.Rows[0]["eggs_count"], ref eggs_count);
					DBValue.GetData(dt.Rows[0]["egg_height"], ref egg_height);
					DBValue.GetData(dt.Rows[0]["egg_height"], ref egg_height);
					DBValue.GetData(dt.Rows[0]["egg_max_width"], ref egg_max_width);
					DBValue.GetData(dt.Rows[0]["egg_size_units"], ref egg_size_units);
					DBValue.GetData(dt.Rows[0]["egg_weight"], ref egg_weight);
					DBValue.GetData(dt.Rows[0]["egg_weight_units"], ref egg_weight_units);
					DBValue.GetData(dt.Rows[0]["egg_form"], ref egg_form);
					DBValue.GetData(dt.Rows[0]["egg_marking"], ref egg_marking);
					DBValue.GetData(dt.Rows[0]["poults_count"], ref poults_count);
					DBValue.GetData(dt.Rows[0]["poults_age"], ref poults_age);
					DBValue.GetData(dt.Rows[0]["poults_descr"], ref poults_descr);
					DBValue.GetData(dt.Rows[0]["parents_behaviour"], ref parents_behaviour);
					DBValue.GetData(dt.Rows[0]["nest_notes"], ref nest_notes);
					// The place values and the timestamp come from the joined columns named in the
					// select, not from tbl_NestUnits.
					DBValue.GetData(dt.Rows[0]["object_place_guid"], ref place_guid);
					DBValue.GetData(dt.Rows[0]["object_place_type"], ref place_type);
					DBValue.GetData(dt.Rows[0]["object_datetime"], ref object_datetime);
					// Only reached with a single row, so a found nest returns 1.
					_res = dt.Rows.Count;
				}
			}
			catch (Exception e)
			{
				_error.LogWrite(e,DateTime.Now);
			}
			return _res;
		}

		/// <summary>
		/// Удалить объект
		/// </summary>
		public int DeleteNest(Guid nest_guid)
		{
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			// The statement names only tbl_NestUnits; the tbl_sighting_objects row joined in
			// GetNestByGuid is outside it.
			command.CommandText = "delete from tbl_NestUnits where nest_guid = @nest_guid";
			FbParameter parameter = new FbParameter("@nest_guid", FbDbType.VarChar, 40); parameter.Value = nest_guid.ToString(); command.Parameters.Add(parameter);

			int _res = 0;
			try
			{
				// _res holds whatever ExecuteReturnVoid writes to its out argument. It stays 0 if
				// the call throws before writing.
				ExecuteReturnVoid(command, out _res, CommandType.Text);
			}
			catch (Exception e)
			{
				_error.LogWrite(e,DateTime.Now);
			}
			// Returns the helper's reported value, or 0 after a logged failure.
			return _res;
		}

	}
}
