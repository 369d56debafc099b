/*
 * Reads and writes routes in tbl_Routes through Firebird commands, using execution helpers
 * inherited from AbstractDAL. Each method builds an FbCommand, adds its parameters and runs it
 * inside try/catch. Any exception is logged to one ErrorHandler shared by all instances, so
 * callers never see exceptions. Instead they get a neutral result: false, 0, null or default out
 * values. Guids are always passed in their string form.
 */
using System;
using System.Data;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;

namespace DBLibrary {
	/// <summary>
	/// Доступ к данным маршрутов (tbl_Routes)
	/// </summary>
	public class RouteDAL : AbstractDAL {
		public RouteDAL() {
		}

		/// <summary>
		/// The field is static, so every RouteDAL instance logs through the same handler.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();

		/// <summary>
		/// Adds all ten route parameters in a fixed order. Each Guid becomes its 36-character
		/// string form, which fits the VarChar size of 40, and route_notes is passed as raw binary.
		/// </summary>
		private void SetParameters(FbCommand command, Guid route_guid, String route_name, Guid owner_guid, String owner_type, float route_length, String length_units, int color, String line_pattern, Guid biotope_guid, byte[] route_notes) {
			FbParameter param = new FbParameter(@"@route_guid", FbDbType.VarChar, 40);
			param.Value = route_guid.ToString();
			command.Parameters.Add(param);

			param = new FbParameter(@"@route_name", FbDbType.VarChar, 200);
			param.Value = route_name;
			command.Parameters.Add(param);

			param = new FbParameter(@"@owner_guid", FbDbType.VarChar, 40);
			param.Value = owner_guid.ToString();
			command.Parameters.Add(param);

			param = new FbParameter(@"@owner_type", FbDbType.VarChar, 50);
			param.Value = owner_type;
			command.Parameters.Add(param);

			param = new FbParameter(@"@route_length", FbDbType.Float);
			param.Value = route_length;
			command.Parameters.Add(param);

			param = new FbParameter(@"@length_units", FbDbType.VarChar, 10);
			param.Value = length_units;
			command.Parameters.Add(param);

			param = new FbParameter(@"@color", FbDbType.Integer);
			param.Value = color;
			command.Parameters.Add(param);

			param = new FbParameter(@"@line_pattern", FbDbType.VarChar, 50);
			param.Value = line_pattern;
			command.Parameters.Add(param);

			param = new FbParameter(@"@biotope_guid", FbDbType.VarChar, 40);
			param.Value = biotope_guid.ToString();
			command.Parameters.Add(param);

			param = new FbParameter(@"@route_notes", FbDbType.Binary);
			param.Value = route_notes;
			command.Parameters.Add(param);
		}

		/// <summary>
		/// Сохранить маршрут: true, когда pr_Save_Route вернула 1
		/// </summary>
		public bool SaveRoute(Guid route_guid, String route_name, Guid owner_guid, String owner_type, float route_length, String length_units, int color, String line_pattern, Guid biotope_guid, byte[] route_notes) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = @"pr_Save_Route";

			SetParameters(command, route_guid, route_name, owner_guid, owner_type, route_length, length_units, color, line_pattern, biotope_guid, route_notes);

			int result = 0;

			try {
				// The cast is inside the try block. A null or non-int return value throws, is
				// logged and leaves result at 0, so SaveRoute returns false.
				result = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result == 1;
		}

		/// <summary>
		/// Маршрут по Guid: 1, если найден, иначе 0 и значения по умолчанию
		/// </summary>
		public int GetRoute(Guid route_guid, out String route_name, out Guid owner_guid, out String owner_type, out float route_length, out String length_units, out int color, out String line_pattern, out Guid biotope_guid, out byte[] route_notes) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			// This is a parameterized text query rather than a procedure. Every column is later
			// read by name, so the selected row must include route_name through route_notes.
			command.CommandText = "select * from tbl_Routes where route_guid = @route_guid";

			FbParameter param = new FbParameter(@"@route_guid", FbDbType.VarChar, 40);
			param.Value = route_guid.ToString();
			command.Parameters.Add(param);

			DataTable table = null;
			int result = 0;

			// Every out value gets a default before the query, so each is assigned even when the
			// query fails or finds nothing. The notes default to an empty array, not null.
			route_name = "";
			owner_guid = Guid.Empty;
			owner_type = "";
			route_length = 0;
			length_units = "";
			color = 0;
			line_pattern = "";
			biotope_guid = Guid.Empty;
			route_notes = new byte[0];

			try {
				table = ExecuteReturnTable(command, CommandType.Text);
				// Only exactly one row counts. Zero rows, or several rows with the same
				// route_guid, keep the defaults and return 0.
				if (table != null && table.Rows.Count == 1) {
					DBValue.GetData(table.Rows[0]["route_name"], ref route_name);
					DBValue.GetData(table.Rows[0]["owner_guid"], ref owner_guid);
					DBValue.GetData(table.Rows[0]["owner_type"], ref owner_type);
					DBValue.GetData(table.Rows[0]["route_length"], ref route_length);
					DBValue.GetData(table.Rows[0]["length_units"], ref length_units);
					DBValue.GetData(table.Rows[0]["color"], ref color);
					DBValue.GetData(table.Rows[0]["line_pattern"], ref line_pattern);
					DBValue.GetData(table.Rows[0]["biotope_guid"], ref biotope_guid);
					DBValue.GetData(table.Rows[0]["route_notes"], ref route_notes);

					// Rows.Count is always 1 at this point, so a found route returns 1.
					result = table.Rows.Count;
				}
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}

		/// <summary>
		/// Владельцы маршрута: [0] имя места, [1] имя участка (пусто, если маршрут принадлежит месту).
		/// null при ошибке.
		/// </summary>
		public ArrayList GetRouteOwners(Guid route_guid) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "PR_GET_ROUTE_OWNERS";

			FbParameter param = new FbParameter(@"@route_guid", FbDbType.VarChar, 40);
			param.Value = route_guid.ToString();
			command.Parameters.Add(param);

			ArrayList array = null;
			try {
				array = ExecuteReturnArray(command, CommandType.StoredProcedure);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return array;
		}

		/// <summary>
		/// Маршруты владельца по имени (guid, 0, имя) или null при ошибке
		/// </summary>
		public ArrayList GetAllRoutesByOwner(Guid owner_guid) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			// The sorting happens in the query, so the array keeps the database's route_name order
			// for this owner.
			command.CommandText = @"select route_guid, 0, route_name from tbl_Routes where owner_guid = @owner_guid order by route_name";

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
		/// Удалить маршрут и всё, что к нему относится (PR_DELETE_PLACE_OBJECT); 0 при ошибке
		/// </summary>
		public int DeleteRoute(Guid route_guid, string object_type) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
			// The general PR_DELETE_PLACE_OBJECT procedure is used, so object_type tells it what
			// kind of object route_guid identifies.
			command.CommandText = "PR_DELETE_PLACE_OBJECT";

			FbParameter param = new FbParameter(@"@object_guid", FbDbType.VarChar, 40);
			param.Value = route_guid.ToString();
			command.Parameters.Add(param);

			param = new FbParameter(@"@object_type", FbDbType.VarChar, 50);
			param.Value = object_type;
			command.Parameters.Add(param);

			int result = 0;

			try {
				// As in SaveRoute, a null or non-int return value is caught and logged, and the
				// method returns 0.
				result = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}
	}
}
