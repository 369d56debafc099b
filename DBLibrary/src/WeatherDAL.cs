/*
 * Saves and loads weather observation records in a Firebird database, one row per weather_guid.
 * SaveWeather fills seventeen typed parameters through SetParameters and calls the pr_Save_Weather
 * procedure. GetWeatherByGuid selects the row with parameterised SQL and copies each column back
 * through matching out parameters. Both methods catch every exception, log it via the shared
 * static ErrorHandler and return false or 0 rather than throwing.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;

namespace DBLibrary {
	public class WeatherDAL : AbstractDAL {
		public WeatherDAL() {
		}

		/// <summary>
		/// Static, so one logger serves every WeatherDAL instance.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();
		
		/// <summary>
		/// Maps each argument to an FbParameter whose Firebird type mirrors the C# type: short to
		/// SmallInt, int to Integer, float to Float, string to a sized VarChar and byte[] to
		/// Binary. The declared sizes are 1 character for temperature_units, 2 for wind_speed_units
		/// and height_units, 10 for wind_direction and 100 for each precipitation field. The guid
		/// is sent as its 36-character string form.
		/// </summary>
		private void SetParameters(FbCommand command, Guid weather_guid ,String temperature_units, short cloudiness, String precipitation, String add_precipitation, float air_temperature, short air_moisture, int pressure, short wind_strength, float wind_speed, String wind_speed_units, String wind_direction, float water_temperature, short water_state, float snow_cover, String height_units, byte[] weather_notes) {
			FbParameter param = new FbParameter(@"@weather_guid", FbDbType.VarChar, 40);
			param.Value = weather_guid.ToString();
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@temperature_units", FbDbType.VarChar, 1);
			param.Value = temperature_units;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@cloudiness", FbDbType.SmallInt);
			param.Value = cloudiness;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@precipitation", FbDbType.VarChar, 100);
			param.Value = precipitation;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@add_precipitation", FbDbType.VarChar, 100);
			param.Value = add_precipitation;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@air_temperature", FbDbType.Float);
			param.Value = air_temperature;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@air_moisture", FbDbType.SmallInt);
			param.Value = air_moisture;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@pressure", FbDbType.Integer);
			param.Value = pressure;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@wind_strength", FbDbType.SmallInt);
			param.Value = wind_strength;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@wind_speed", FbDbType.Float);
			param.Value = wind_speed;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@wind_speed_units", FbDbType.VarChar, 2);
			param.Value = wind_speed_units;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@wind_direction", FbDbType.VarChar, 10);
			param.Value = wind_direction;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@water_temperature", FbDbType.Float);
			param.Value = water_temperature;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@water_state", FbDbType.SmallInt);
			param.Value = water_state;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@snow_cover", FbDbType.Float);
			param.Value = snow_cover;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@height_units", FbDbType.VarChar, 2);
			param.Value = height_units;
			command.Parameters.Add(param);
			
			param = new FbParameter(@"@weather_notes", FbDbType.Binary);
			param.Value = weather_notes;
			command.Parameters.Add(param);
			
		}
		
		/// <summary>
		/// Stores a weather record via pr_Save_Weather. The procedure's scalar must equal 1 for
		/// true. A thrown exception, a null result or a non-int result all end in the catch, leave
		/// result at 0 and return false.
		/// </summary>
		public bool SaveWeather(Guid weather_guid ,String temperature_units, short cloudiness, String precipitation, String add_precipitation, float air_temperature, short air_moisture, int pressure, short wind_strength, float wind_speed, String wind_speed_units, String wind_direction, float water_temperature, short water_state, float snow_cover, String height_units, byte[] weather_notes) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.StoredProcedure;
   		command.CommandText = @"pr_Save_Weather";
			
			SetParameters(command, weather_guid, temperature_units, cloudiness, precipitation, add_precipitation, air_temperature, air_moisture, pressure, wind_strength, wind_speed, wind_speed_units, wind_direction, water_temperature, water_state, snow_cover, height_units, weather_notes);
			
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
		/// Loads the weather row for a guid into the sixteen out parameters and returns 1 when
		/// exactly one row matched, otherwise 0. Outputs are preset to zero, empty strings and an
		/// empty notes array before the query. This satisfies C#'s out-parameter rule and means a
		/// missing or failed lookup hands back neutral values.
		/// </summary>
		public int GetWeatherByGuid(Guid weather_guid, out String temperature_units, out short cloudiness, out String precipitation, out String add_precipitation, out float air_temperature, out short air_moisture, out int pressure, out short wind_strength, out float wind_speed, out String wind_speed_units, out String wind_direction, out float water_temperature, out short water_state, out float snow_cover, out String height_units, out byte[] weather_notes) {
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "select * from tbl_Weather where weather_guid = @weather_guid";
			
			FbParameter param = new FbParameter(@"@weather_guid", FbDbType.VarChar, 40);
			param.Value = weather_guid.ToString();
			command.Parameters.Add(param);
			
			DataTable table = null;
			temperature_units = "";
			cloudiness = 0;
			precipitation = "";
			add_precipitation = "";
			air_temperature = 0;
			air_moisture = 0;
			pressure = 0;
			wind_strength = 0;
			wind_speed = 0;
			wind_speed_units = "";
			wind_direction = "";
			water_temperature = 0;
			water_state = 0;
			snow_cover = 0;
			height_units = "";
			weather_notes = new byte[0];
			int result = 0;

			try {
				table = ExecuteReturnTable(command, CommandType.Text);
				if (table != null & table.Rows.Count == 1) {
					DBValue.GetData(table.Rows[0]["temperature_units"], ref temperature_units);
					DBValue.GetData(table.Rows[0]["cloudiness"], ref cloudiness);
					DBValue.GetData(table.Rows[0]["precipitation"], ref precipitation);
					DBValue.GetData(table.Rows[0]["add_precipitation"], ref add_precipitation);
					DBValue.GetData(table.Rows[0]["air_temperature"], ref air_temperature);
					DBValue.GetData(table.Rows[0]["air_moisture"], ref air_moisture);
					DBValue.GetData(table.Rows[0]["pressure"], ref pressure);
					DBValue.GetData(table.Rows[0]["wind_strength"], ref wind_strength);
					DBValue.GetData(table.Rows[0]["wind_speed"], ref wind_speed);
					DBValue.GetData(table.Rows[0]["wind_speed_units"], ref wind_speed_units);
					DBValue.GetData(table.Rows[0]["wind_direction"], ref wind_direction);
					DBValue.GetData(table.Rows[0]["water_temperature"], ref water_temperature);
					DBValue.GetData(table.Rows[0]["water_state"], ref water_state);
					DBValue.GetData(table.Rows[0]["snow_cover"], ref snow_cover);
					DBValue.GetData(table.Rows[0]["height_units"], ref height_units);
					DBValue.GetData(table.Rows[0]["weather_notes"], ref weather_notes);
					// Reached only after all sixteen columns were copied; an exception during the
					// copy skips it, and the method returns 0 with the outputs partly filled.
					result = table.Rows.Count;
				}
			}
			catch (Exception ex) {
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}
	}
}
