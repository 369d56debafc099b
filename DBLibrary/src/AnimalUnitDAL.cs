/*
 * Reads, writes and deletes one animal-unit record of the Firebird table tbl_AnimalUnits, keyed by
 * a Guid that is always sent as text. SaveAnimalUnit passes its twenty-four values through
 * SetParameters to the stored procedure pr_Save_AnimalUnit. GetAnimalUnitByGuid runs a select and
 * copies the single matching row into out parameters. DeleteAnimalUnit runs a plain delete
 * statement. Each public method catches exceptions from the database call, writes them through the
 * class's static ErrorHandler and reports failure only through its return value instead of
 * rethrowing.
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
	public class AnimalUnitDAL : AbstractDAL
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public AnimalUnitDAL()
		{
		}
		/// <summary>
		/// Static, so one logger is shared by every AnimalUnitDAL instance; each catch block below
		/// writes the exception to it with the local time of the failure.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();

        /// <summary>
        /// метод для установки пареметров объекта
        /// </summary>
        private void SetParameters(FbCommand command, Guid animal_unit_guid, Guid animal_guid, int animal_unit_number, string animal_descr, int animal_units_count, float animal_width, float animal_length, float animal_height, string size_units, float animal_weight, string weight_units, string behaviour, string sounds, string sex, string age, string head, string beak, string breast, string back, string wings, string tail, string legs, string features, byte[] animal_unit_notes)
        {
            // Guids travel as their string form, 36 characters in the default hyphenated format,
            // which fits the 40-character VarChar.
            FbParameter parameter = new FbParameter("@animal_unit_guid", FbDbType.VarChar, 40); parameter.Value = animal_unit_guid.ToString(); command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_guid", FbDbType.VarChar, 40); parameter.Value = animal_guid.ToString(); command.Parameters.Add(parameter);
            // Integers and floats are value types and so can never be null here; they are passed
            // as they are.
            parameter = new FbParameter("@animal_unit_number", FbDbType.Integer); parameter.Value = animal_unit_number; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_descr", FbDbType.VarChar, 2000); parameter.Value = animal_descr; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_units_count", FbDbType.Integer); parameter.Value = animal_units_count; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_width", FbDbType.Float); parameter.Value = animal_width; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_length", FbDbType.Float); parameter.Value = animal_length; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_height", FbDbType.Float); parameter.Value = animal_height; command.Parameters.Add(parameter);
            // Unit codes are sized to two characters. Unlike the text fields from behaviour
            // onward, animal_descr, size_units and weight_units are assigned with no null check.
            parameter = new FbParameter("@size_units", FbDbType.VarChar, 2); parameter.Value = size_units; command.Parameters.Add(parameter);
            parameter = new FbParameter("@animal_weight", FbDbType.Float); parameter.Value = animal_weight; command.Parameters.Add(parameter);
            parameter = new FbParameter("@weight_units", FbDbType.VarChar, 2); parameter.Value = weight_units; command.Parameters.Add(parameter);
            // A null text field is sent as a database null.
            parameter = new FbParameter("@behaviour", FbDbType.VarChar, 500); parameter.Value = (object)behaviour ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@sounds", FbDbType.VarChar, 500); parameter.Value = (object)sounds ?? DBNull.Value; command.Parameters.Add(parameter);
            // Sex is held to a single character by the parameter size.
            parameter = new FbParameter("@sex", FbDbType.VarChar, 1); parameter.Value = (object)sex ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@age", FbDbType.VarChar, 50); parameter.Value = (object)age ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@head", FbDbType.VarChar, 500); parameter.Value = (object)head ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@beak", FbDbType.VarChar, 500); parameter.Value = (object)beak ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@breast", FbDbType.VarChar, 500); parameter.Value = (object)breast ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@back", FbDbType.VarChar, 500); parameter.Value = (object)back ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@wings", FbDbType.VarChar, 500); parameter.Value = (object)wings ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@tail", FbDbType.VarChar, 500); parameter.Value = (object)tail ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@legs", FbDbType.VarChar, 500); parameter.Value = (object)legs ?? DBNull.Value; command.Parameters.Add(parameter);
            parameter = new FbParameter("@features", FbDbType.VarChar, 500); parameter.Value = (object)features ?? DBNull.Value; command.Parameters.Add(parameter);
            // Notes are passed as a raw byte array in a Binary parameter.
            parameter = new FbParameter("@animal_unit_notes", FbDbType.Binary); parameter.Value = animal_unit_notes; command.Parameters.Add(parameter);
        }


		/// <summary>
		/// Сохранить объект
		/// </summary>
		public bool SaveAnimalUnit(Guid animal_unit_guid, Guid animal_guid, int animal_unit_number, string animal_descr, int animal_units_count, float animal_width, float animal_length, float animal_height, string size_units, float animal_weight, string weight_units, string behaviour, string sounds, string sex, string age, string head, string beak, string breast, string back, string wings, string tail, string legs, string features, byte[] animal_unit_notes)
		{
			// The command is built here without a connection and is handed to the AbstractDAL
			// helper below together with its command type.
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "pr_Save_AnimalUnit";
			// The arguments must follow SetParameters' order exactly. Most of them are strings or
			// floats, so two swapped values of the same type still compile and go into the wrong
			// procedure parameters.
			SetParameters(command, animal_unit_guid, animal_guid, animal_unit_number, animal_descr, animal_units_count, animal_width, animal_length, animal_height, size_units, animal_weight, weight_units, behaviour, sounds, sex, age, head, beak, breast, back, wings, tail, legs, features, animal_unit_notes);
			int _res = 0;
			try
			{
				// The procedure's single returned value is unboxed to int. If it comes back as
				// null or as another type, the cast throws inside the try, the exception is
				// logged, and the method returns false.
				_res = (int)ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception e)
			{
				_error.LogWrite(e,DateTime.Now);
			}
			// True only when the procedure returned exactly 1. Any other value, for example 0 or
			// 2, and any logged exception give false.
			return (_res == 1);
		}

		/// <summary>
		/// Получить объект
		/// </summary>
        public int GetAnimalUnitByGuid(Guid animal_unit_guid, out Guid animal_guid, out int animal_unit_number, out string animal_descr, out int animal_units_count, out float animal_width, out float animal_length, out float animal_height, out string size_units, out float animal_weight, out string weight_units, out string behaviour, out string sounds, out string sex, out string age, out string head, out string beak, out string breast, out string back, out string wings, out string tail, out string legs, out string features, out byte[] animal_unit_notes)
		{
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			// With select *, every column name read below must exist in tbl_AnimalUnits or the row
			// lookup throws.
			command.CommandText = "select * from tbl_AnimalUnits where animal_unit_guid = @animal_unit_guid";
			FbParameter parameter = new FbParameter("@animal_unit_guid", FbDbType.VarChar, 40); parameter.Value = animal_unit_guid.ToString(); command.Parameters.Add(parameter);
			DataTable dt = null;

			// Every out parameter is given a default before the query, since C# requires each one
			// to be assigned on every path. When no row is found or an exception is caught,
			// callers get Guid.Empty, zeros, empty strings and an empty byte array.
			animal_guid = Guid.Empty;
			animal_unit_number = 0;
			animal_descr = "";
			animal_units_count = 0;
			animal_width = (float)0;
			animal_length = (float)0;
			animal_height = (float)0;
			size_units = "";
			animal_weight = (float)0;
			weight_units = "";
			behaviour = "";
			sounds = "";
			sex = "";
			age = "";
			head = "";
			beak = "";
			breast = "";
			back = "";
			wings = "";
			tail = "";
			legs = "";
			features = "";
			animal_unit_notes = new byte[0];
			int _res = 0;
			try
			{
				dt = ExecuteReturnTable(command, CommandType.Text);
				// Exactly one row is required. With zero rows, or with two rows sharing the Guid,
				// the defaults stay and the method returns 0.
				if ((dt != null) && (dt.Rows.Count == 1))
				{
					// Each column goes to DBValue.GetData by ref, so the default set above is the
					// value it starts from. If an exception is thrown partway through, the outputs
					// already copied keep their row values while the result stays 0.
					DBValue.GetData(dt.Rows[0]["animal_guid"], ref animal_guid);
					DBValue.GetData(dt.Rows[0]["animal_unit_number"], ref animal_unit_number);
					DBValue.GetData(dt.Rows[0]["animal_descr"], ref animal_descr);
					DBValue.GetData(dt.Rows[0]["animal_units_count"], ref animal_units_count);
					DBValue.GetData(dt.Rows[0]["animal_width"], ref animal_width);
					DBValue.GetData(dt.Rows[0]["animal_length"], ref animal_length);
					DBValue.GetData(dt.Rows[0]["animal_height"], ref animal_height);
					DBValue.GetData(dt.Rows[0]["size_units"], ref size_units);
					DBValue.GetData(dt.Rows[0]["animal_weight"], ref animal_weight);
					DBValue.GetData(dt.Rows[0]["weight_units"], ref weight_units);
					DBValue.GetData(dt.Rows[0]["behaviour"], ref behaviour);
					DBValue.GetData(dt.Rows[0]["sounds"], ref sounds);
					DBValue.GetData(dt.Rows[0]["sex"], ref sex);
					DBValue.GetData(dt.Rows[0]["age"], ref age);
					DBValue.GetData(dt.Rows[0]["head"], ref head);
					DBValue.GetData(dt.Rows[0]["beak"], ref beak);
					DBValue.GetData(dt.Rows[0]["breast"], ref breast);
					DBValue.GetData(dt.Rows[0]["back"], ref back);
					DBValue.GetData(dt.Rows[0]["wings"], ref wings);
					DBValue.GetData(dt.Rows[0]["tail"], ref tail);
					DBValue.GetData(dt.Rows[0]["legs"], ref legs);
					DBValue.GetData(dt.Rows[0]["features"], ref features);
					DBValue.GetData(dt.Rows[0]["animal_unit_notes"], ref animal_unit_notes);
					// Reached only when Rows.Count is 1, so the method returns 1 for a found
					// record and 0 otherwise.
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
		public int DeleteAnimalUnit(Guid animal_unit_guid)
		{
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			// The delete matches on the Guid's text form, the same form SetParameters stores.
			command.CommandText = "delete from tbl_AnimalUnits where animal_unit_guid = @animal_unit_guid";
			FbParameter parameter = new FbParameter("@animal_unit_guid", FbDbType.VarChar, 40); parameter.Value = animal_unit_guid.ToString(); command.Parameters.Add(parameter);

			int _res = 0;
			try
			{
				// _res receives whatever ExecuteReturnVoid writes to its out argument. It stays 0
				// if the call throws before writing it.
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
