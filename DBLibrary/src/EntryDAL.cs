/*
 * Handles diary entries in a Firebird database: saving and deleting entries, reading a full or
 * short record by guid, and fetching an entry's sightings and objects as DataTables. Each method
 * builds its own FbCommand, binds guids in their string form and runs it through one of the
 * inherited AbstractDAL execute helpers; SetParameters feeds SaveEntry. Exceptions never leave a
 * method: they are logged through the class's static ErrorHandler, and the caller gets false, 0 or
 * null instead.
 */
using System;
using System.Data;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;

namespace DBLibrary {
	public class EntryDAL : AbstractDAL {
		public EntryDAL() {
		}

		/// <summary>
		/// Shared by all EntryDAL instances; it logs the exceptions caught below.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();
		
		/// <summary>
		/// Binds the eight pr_Save_Entry inputs. Guid values become 36-character strings for the
		/// VarChar(40) slots, entry_date goes as a TimeStamp and entry_notes as raw bytes.
		/// </summary>
		private void SetParameters(FbCommand command, Guid entry_guid, Guid diary_guid, String entry_name, DateTime entry_date, Guid weather_guid, Guid place_guid, String place_type, byte[] entry_notes) {
			FbParameter param = new FbParameter(@"@entry_guid", FbDbType.VarChar, 40);
			param.Value = entry_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@diary_guid", FbDbType.VarChar, 40);
			param.Value = diary_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@entry_name", FbDbType.VarChar, 200);
			param.Value = entry_name;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@entry_date", FbDbType.TimeStamp);
			param.Value = entry_date;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@weather_guid", FbDbType.VarChar, 40);
			param.Value = weather_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@place_guid", FbDbType.VarChar, 40);
			param.Value = place_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@place_type", FbDbType.VarChar, 50);
			param.Value = place_type;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@entry_notes", FbDbType.Binary);
			param.Value = entry_notes;
			command.Parameters.Add(param);
		}
		
		/// <summary>
		/// Saves an entry through pr_Save_Entry. Returns true only when the scalar is exactly 1,
		/// and false when it is any other value or when execution or the int cast throws.
		/// </summary>
		public bool SaveEntry(Guid entry_guid, Guid diary_guid, String entry_name, DateTime entry_date, Guid weather_guid, Guid place_guid, String place_type, byte[] entry_notes) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
   		command.CommandText = @"pr_Save_Entry";
			
			SetParameters(command, entry_guid, diary_guid, entry_name, entry_date, weather_guid, place_guid, place_type, entry_notes);
			
			int result = 0;
			
			try {
				result = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result == 1;
		}
		
		/// <summary>
		/// Reads one entry by guid into the out parameters and returns 1 if exactly one row
		/// matched, otherwise 0. Defaults are assigned first, so a missing entry yields Guid.Empty,
		/// empty strings, DateTime.MinValue for the date and a zero-length notes array.
		/// </summary>
		public int GetEntryByGuid(Guid entry_guid, out Guid diary_guid, out String entry_name, out DateTime entry_date, out Guid weather_guid, out Guid place_guid, out String place_type, out byte[] entry_notes) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "select * from tbl_Entries where entry_guid = @entry_guid";
			
			FbParameter param = new FbParameter(@"@entry_guid", FbDbType.VarChar, 40);
			param.Value = entry_guid.ToString();
			command.Parameters.Add(param);
			
			DataTable table = null;
			diary_guid = Guid.Empty;
			entry_name = "";
			entry_date = DateTime.MinValue;
			weather_guid = Guid.Empty;
			place_guid = Guid.Empty;
			place_type = "";
			entry_notes = new byte[0];

			int result = 0;

			try {
				table = ExecuteReturnTable(command, CommandType.Text);
				if (table != null & table.Rows.Count == 1) {
					DBValue.GetData(table.Rows[0]["diary_guid"], ref diary_guid);
					DBValue.GetData(table.Rows[0]["entry_name"], ref entry_name);
					DBValue.GetData(table.Rows[0]["entry_date"], ref entry_date);
					DBValue.GetData(table.Rows[0]["weather_guid"], ref weather_guid);
					DBValue.GetData(table.Rows[0]["place_guid"], ref place_guid);
					DBValue.GetData(table.Rows[0]["place_type"], ref place_type);
					DBValue.GetData(table.Rows[0]["entry_notes"], ref entry_notes);
					// Reached only after all seven columns were copied; an exception during the
					// copy leaves result at 0.
					result = table.Rows.Count;
				}
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}

    /// <summary>
    /// Fetches only the name, date, place guid and place type of one entry and returns the raw
    /// DataTable, or null if the query threw.
    /// </summary>
    public DataTable GetShortEntryInfo(Guid entry_guid) {
      FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = @"select entry_name, entry_date, place_guid, place_type from tbl_Entries where entry_guid = @entry_guid";
			
			FbParameter param = new FbParameter(@"@entry_guid", FbDbType.VarChar, 40);
			param.Value = entry_guid.ToString();
			command.Parameters.Add(param);
			
			DataTable table = null;
			try {
				table = ExecuteReturnTable(command, CommandType.Text);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return table;
    }
		/// <summary>
		/// Deletes the entry row with plain SQL rather than a stored procedure. It returns the
		/// value ExecuteReturnVoid reports through its out argument, which starts at 0 here.
		/// </summary>
		public int DeleteEntry(Guid entry_guid) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "delete from tbl_Entries where entry_guid = @entry_guid";
			
			FbParameter param = new FbParameter(@"@entry_guid", FbDbType.VarChar, 40);
			param.Value = entry_guid.ToString();
			command.Parameters.Add(param);
			
			int result = 0;
			
			try {
				ExecuteReturnVoid(command, out result, CommandType.Text);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}
		
		/// <summary>
		/// Runs PR_GET_SIGHTINGS for an entry and names the result TableSightings, distinct from
		/// the TableObjects name used by GetAllObjects. Returns null when execution throws.
		/// </summary>
		public DataTable GetAllSightings(Guid entry_guid) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "PR_GET_SIGHTINGS";
			
			FbParameter param = new FbParameter(@"@entry_guid", FbDbType.VarChar, 40);
			param.Value = entry_guid.ToString();
			command.Parameters.Add(param);
			
			DataTable table = null;
			try {
				table = ExecuteReturnTable(command, CommandType.StoredProcedure);
				table.TableName = "TableSightings";
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return table;
		}
		
		/// <summary>
		/// Follows the same pattern as GetAllSightings, but with PR_GET_OBJECTS and the table name
		/// TableObjects.
		/// </summary>
		public DataTable GetAllObjects(Guid entry_guid) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "PR_GET_OBJECTS";
			
			FbParameter param = new FbParameter(@"@entry_guid", FbDbType.VarChar, 40);
			param.Value = entry_guid.ToString();
			command.Parameters.Add(param);
			
			DataTable table = null;
			try {
				table = ExecuteReturnTable(command, CommandType.StoredProcedure);
				table.TableName = "TableObjects";
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return table;
		}
		
		/// <summary>
		/// Deletes a single sighting object via PR_DELETE_SIGHTING_OBJECT. Success means a scalar
		/// result of exactly 1; any exception or failed int cast is logged and reported as false.
		/// </summary>
		public bool DeleteObject(Guid object_guid) {
			FbCommand command = new FbCommand();
   		command.CommandType = CommandType.StoredProcedure;
   		command.CommandText = @"PR_DELETE_SIGHTING_OBJECT";
			
			FbParameter param = new FbParameter(@"@object_guid", FbDbType.VarChar, 40);
			param.Value = object_guid.ToString();
			command.Parameters.Add(param);
			
			int result = 0;
			try {
				result = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result == 1;
		}		
		/// <summary>
		/// Returns the entry_name of every row in tbl_Entries, with no filter or ORDER BY, as built
		/// by ExecuteReturnArray. Returns null if the query throws.
		/// </summary>
		public ArrayList GetAllVisibleEntries() {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "select entry_name from tbl_Entries";
			
			ArrayList array = null;
			try {
				array = ExecuteReturnArray(command, CommandType.Text);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return array;
		}		
	}
}
