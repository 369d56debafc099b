/*
 * Reads, saves, lists and deletes area records in a Firebird database. Each public method builds
 * its own FbCommand and runs it through one of the inherited AbstractDAL execute helpers. Saving
 * and deleting go through stored procedures, while reading and listing use parameterised SQL text.
 * SetParameters fills the thirteen save parameters, so SaveArea only has to pick the procedure.
 * Every method catches any exception, writes it through the shared ErrorHandler and returns false,
 * 0 or null instead of rethrowing, so callers must check the return value to detect failure.
 */
using System;
using System.Data;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;

namespace DBLibrary {
	public class AreaDAL : AbstractDAL {
		public AreaDAL() {
		}
		
		/// <summary>
		/// One logger per class, static so all AreaDAL instances share it; it is used only inside
		/// the catch blocks below.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();

		/// <summary>
		/// Adds one FbParameter per area column, named to match the stored procedure's inputs. The
		/// area and owner guids are sent as text: Guid.ToString() gives the 36-character hyphenated
		/// form, which fits the VarChar(40) size. Both unit fields are single-character Char(1)
		/// values, and the notes go as a raw byte array.
		/// </summary>
		private void SetParameters(FbCommand command, Guid area_guid, String area_name, Guid owner_guid, String owner_type, float square, String square_units, float perimeter_length, String perimeter_units, int area_color, int background_color, String area_texture, Guid biotope_guid, byte[] area_notes) {
			FbParameter param = new FbParameter(@"@area_guid", FbDbType.VarChar, 40);
			param.Value = area_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@area_name", FbDbType.VarChar, 200);
			param.Value = area_name;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@owner_guid", FbDbType.VarChar, 40);
			param.Value = owner_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@owner_type", FbDbType.VarChar, 50);
			param.Value = owner_type;
			command.Parameters.Add(param);

			param = new FbParameter(@"@square", FbDbType.Float);
			param.Value = square;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@square_units", FbDbType.Char, 1);
			param.Value = square_units;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@perimeter_length", FbDbType.Float);
			param.Value = perimeter_length;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@perimeter_units", FbDbType.Char, 1);
			param.Value = perimeter_units;
			command.Parameters.Add(param);

			param = new FbParameter(@"@area_color", FbDbType.Integer);
			param.Value = area_color;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@background_color", FbDbType.Integer);
			param.Value = background_color;
			command.Parameters.Add(param);

			param = new FbParameter(@"@area_texture", FbDbType.VarChar, 50);
			param.Value = area_texture;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@biotope_guid", FbDbType.VarChar, 40);
			param.Value = biotope_guid;
			command.Parameters.Add(param);

			param = new FbParameter(@"@area_notes", FbDbType.Binary);
			param.Value = area_notes;
			command.Parameters.Add(param);
		}
		
		/// <summary>
		/// Stores an area via pr_Save_Area and reports success only when the procedure's scalar
		/// result is exactly 1. If the call throws, or the cast fails because the returned object
		/// is null or not a boxed int, the exception is logged, result stays 0 and the method
		/// returns false.
		/// </summary>
		public bool SaveArea(Guid area_guid, String area_name, Guid owner_guid, String owner_type, float square, String square_units, float perimeter_length, String perimeter_units, int area_color, int background_color, String area_texture, Guid biotope_guid, byte[] area_notes) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
   		command.CommandText = @"pr_Save_Area";
			
			SetParameters(command, area_guid, area_name, owner_guid, owner_type, square, square_units, perimeter_length, perimeter_units, area_color, background_color, area_texture, biotope_guid, area_notes);
			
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
		/// Looks up one area by guid and copies its columns into the out parameters. Returns 1 when
		/// exactly one row matched and was read, and 0 when no row or several rows matched or the
		/// query threw. All outputs first get empty defaults (empty strings, Guid.Empty, 0, a
		/// zero-length array) because C# requires out parameters to be assigned on every path. If a
		/// column read throws part-way, the columns already copied keep their values and the rest
		/// stay at the defaults.
		/// </summary>
		public int GetArea(Guid area_guid, out String area_name, out Guid owner_guid, out String owner_type, out float square, out String square_units, out float perimeter_length, out String perimeter_units, out int area_color, out int background_color, out String area_texture, out Guid biotope_guid, out byte[] area_notes, out String location_name) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "select * from tbl_areas where area_guid = @area_guid";
			
			FbParameter param = new FbParameter(@"@area_guid", FbDbType.VarChar, 40);
			param.Value = area_guid.ToString();
			command.Parameters.Add(param);

			DataTable table = null;
			int result = 0;
			
			area_name = "";
			owner_guid = Guid.Empty;
			owner_type = "";
			square = 0;
			square_units = "";
			perimeter_length = 0;
			perimeter_units = "";
			area_color = 0;
			background_color = 0;
			area_texture = "";
			biotope_guid = Guid.Empty;
			area_notes = new byte[0];
			location_name = "";

			try {
				table = ExecuteReturnTable(command, CommandType.Text);
				if (table != null & table.Rows.Count == 1) {
					DBValue.GetData(table.Rows[0]["area_name"], ref area_name);
					DBValue.GetData(table.Rows[0]["owner_guid"], ref owner_guid);
					DBValue.GetData(table.Rows[0]["owner_type"], ref owner_type);
					DBValue.GetData(table.Rows[0]["square"], ref square);
					DBValue.GetData(table.Rows[0]["square_units"], ref square_units);
					DBValue.GetData(table.Rows[0]["perimeter_length"], ref perimeter_length);
					DBValue.GetData(table.Rows[0]["perimeter_units"], ref perimeter_units);
					DBValue.GetData(table.Rows[0]["area_color"], ref area_color);
					DBValue.GetData(table.Rows[0]["background_color"], ref background_color);
					DBValue.GetData(table.Rows[0]["area_texture"], ref area_texture);
					DBValue.GetData(table.Rows[0]["biotope_guid"], ref biotope_guid);
					DBValue.GetData(table.Rows[0]["area_notes"], ref area_notes);

					// Set only after every column was copied, so a failure during the reads still
					// returns 0.
					result = table.Rows.Count;
				}
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}

		/// <summary>
		/// Lists the areas linked to an owner. tbl_Places_Relations maps owner_guid to object_guid,
		/// which is joined to area_guid, and rows come back sorted by area_name. Each row carries
		/// area_guid, a literal 0 column and area_name, and is passed to ExecuteReturnTableItem.
		/// Returns null when the query throws.
		/// </summary>
		public ArrayList GetAllAreasByOwner(Guid owner_guid) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = @"select area_guid, 0, area_name from tbl_Areas a, tbl_Places_Relations p where p.owner_guid = @owner_guid and a.area_guid = p.object_guid order by area_name";

			FbParameter param = new FbParameter(@"@owner_guid", FbDbType.VarChar, 40);
			param.Value = owner_guid.ToString();
			command.Parameters.Add(param);

			ArrayList array = null;
			try {
				array = ExecuteReturnTableItem(command, CommandType.Text);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return array;
		}
		
		/// <summary>
		/// Removes an area through the generic PR_DELETE_PLACE_OBJECT procedure, passing the
		/// caller's object_type along with the guid. Returns the procedure's scalar as an int, or 0
		/// if the call or the cast fails.
		/// </summary>
		public int DeleteArea(Guid area_guid, string object_type) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "PR_DELETE_PLACE_OBJECT";
			
			FbParameter param = new FbParameter(@"@object_guid", FbDbType.VarChar, 40);
			param.Value = area_guid.ToString();
			command.Parameters.Add(param);

			param = new FbParameter(@"@object_type", FbDbType.VarChar, 50);
			param.Value = object_type;
			command.Parameters.Add(param);
			
			int result = 0;
			
			try {
				result = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}
	}
}
