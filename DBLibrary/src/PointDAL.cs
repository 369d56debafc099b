/*
 * Saves and reads survey points in tbl_Points through the query helpers inherited from
 * AbstractDAL, and also serves the countries and point-owner lookups. A save passes its long list
 * of values through SetParameters into pr_Save_Point. GetByGuid reads one full row back into out
 * parameters. The list and tree queries select only the guid, number and name columns. Each method
 * builds its own FbCommand, so the only state the methods share is the static error logger. Every
 * guid is sent as its ToString text in a 40-character VarChar, so saves, loads, deletes and owner
 * filters all compare the same text form.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;

namespace DBLibrary
{
	/// <summary>
	/// Data access for survey points in tbl_Points. Every public method catches and logs its own
	/// exceptions, so callers get 0, false, null or an empty TreeItem instead of an error.
	/// </summary>
	public class PointDAL : AbstractDAL
	{
        /// <summary>
        /// Static, so all instances of this class share one error logger.
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

		/// <summary>
		/// Nothing is set up here, and this class declares no instance fields, so one instance can
		/// serve any number of calls in turn.
		/// </summary>
		public PointDAL()
		{
		}

        /// <summary>
        /// Parameter names must match the inputs of pr_Save_Point. Coordinates are passed in
        /// degree, minute and second parts, not as one decimal value; for example 55° 45' 20" N is
        /// sent as 55, 45, 20 and "N".
        /// </summary>
        private void SetParameters(FbCommand command, Guid point_guid, int point_number, string point_name,
            Guid owner_guid, string owner_type, byte[] point_notes, float latitude_degrees, 
            float latitude_minutes, float latitude_seconds, string latitude_direction, 
            float longitude_degrees, float longitude_minutes, float longitude_seconds, 
            string longitude_direction, float azimuth_degrees_a, float azimuth_minutes_a, 
            float azimuth_seconds_a, float distance_a, float azimuth_degrees_b, float azimuth_minutes_b,
            float azimuth_seconds_b, float distance_b, string distance_units, float altitude, 
            Guid biotope_guid, int color, byte[] icon)
        {
            // One variable is reused for every parameter. Each new FbParameter is added to the
            // command before the variable is reassigned, so the command keeps all of them.
            FbParameter sp_parameter;

            // Guid.ToString gives the default 36-character form, 32 hex digits and four hyphens,
            // which fits the 40-character limit. GetByGuid and GetPointForTree can find the row
            // only by comparing against this same text.
            sp_parameter = new FbParameter("@point_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = point_guid.ToString();
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@point_number", FbDbType.Integer);
            sp_parameter.Value = point_number;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@point_name", FbDbType.VarChar, 200);
            sp_parameter.Value = point_name;
            command.Parameters.Add(sp_parameter);

            // GetAllPointsByOwner filters on this same text, so a point is listed only when the
            // query uses the owner guid it was saved with.
            sp_parameter = new FbParameter("@owner_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = owner_guid.ToString();
            command.Parameters.Add(sp_parameter);

            // owner_type is free text of up to 50 characters, the same width DeletePoint uses for
            // object_type.
            sp_parameter = new FbParameter("@owner_type", FbDbType.VarChar, 50);
            sp_parameter.Value = owner_type;
            command.Parameters.Add(sp_parameter);

            // The notes bytes go in unchanged, and a null array is passed as is. GetByGuid starts
            // this output as an empty array, so a null here may not come back as null.
            sp_parameter = new FbParameter("@point_notes", FbDbType.Binary);
            sp_parameter.Value = point_notes;
            command.Parameters.Add(sp_parameter);

            // Each angle part is a C# float sent as FbDbType.Float, so it keeps only single
            // precision, roughly seven significant digits.
            sp_parameter = new FbParameter("@latitude_degrees", FbDbType.Float);
            sp_parameter.Value = latitude_degrees;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@latitude_minutes", FbDbType.Float);
            sp_parameter.Value = latitude_minutes;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@latitude_seconds", FbDbType.Float);
            sp_parameter.Value = latitude_seconds;
            command.Parameters.Add(sp_parameter);

            // Only one character fits, so the direction must be a single letter.
            sp_parameter = new FbParameter("@latitude_direction", FbDbType.VarChar, 1);
            sp_parameter.Value = latitude_direction;
            command.Parameters.Add(sp_parameter);

            // Longitude uses the same split as latitude: degrees, minutes, seconds, then a
            // one-character direction.
            sp_parameter = new FbParameter("@longitude_degrees", FbDbType.Float);
            sp_parameter.Value = longitude_degrees;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@longitude_minutes", FbDbType.Float);
            sp_parameter.Value = longitude_minutes;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@longitude_seconds", FbDbType.Float);
            sp_parameter.Value = longitude_seconds;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@longitude_direction", FbDbType.VarChar, 1);
            sp_parameter.Value = longitude_direction;
            command.Parameters.Add(sp_parameter);

            // There are two azimuth sets, suffixed a and b. Each holds degrees, minutes, seconds
            // and a distance, and the b set repeats the a set's order.
            sp_parameter = new FbParameter("@azimuth_degrees_a", FbDbType.Float);
            sp_parameter.Value = azimuth_degrees_a;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@azimuth_minutes_a", FbDbType.Float);
            sp_parameter.Value = azimuth_minutes_a;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@azimuth_seconds_a", FbDbType.Float);
            sp_parameter.Value = azimuth_seconds_a;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@distance_a", FbDbType.Float);
            sp_parameter.Value = distance_a;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@azimuth_degrees_b", FbDbType.Float);
            sp_parameter.Value = azimuth_degrees_b;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@azimuth_minutes_b", FbDbType.Float);
            sp_parameter.Value = azimuth_minutes_b;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@azimuth_seconds_b", FbDbType.Float);
            sp_parameter.Value = azimuth_seconds_b;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@distance_b", FbDbType.Float);
            sp_parameter.Value = distance_b;
            command.Parameters.Add(sp_parameter);

            // Distance units also fit only one character.
            sp_parameter = new FbParameter("@distance_units", FbDbType.VarChar, 1);
            sp_parameter.Value = distance_units;
            command.Parameters.Add(sp_parameter);

            // Altitude is a single float. It is not split into parts and has no direction of its
            // own.
            sp_parameter = new FbParameter("@altitude", FbDbType.Float);
            sp_parameter.Value = altitude;
            command.Parameters.Add(sp_parameter);

            // An unset biotope is sent as Guid.Empty's string form, not as a database null.
            sp_parameter = new FbParameter("@biotope_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = biotope_guid.ToString();
            command.Parameters.Add(sp_parameter);

            // color is a plain int. When GetByGuid finds no row, this output stays 0.
            sp_parameter = new FbParameter("@color", FbDbType.Integer);
            sp_parameter.Value = color;
            command.Parameters.Add(sp_parameter);

            // icon, like point_notes, is a binary value with no declared size, and a null array is
            // passed as is.
            sp_parameter = new FbParameter("@icon", FbDbType.Binary);
            sp_parameter.Value = icon;
            command.Parameters.Add(sp_parameter);

        }

        /// <summary>
        /// Returns true only when pr_Save_Point returns exactly 1. Other values and exceptions give
        /// false.
        /// </summary>
        public bool SavePoint(Guid point_guid, int point_number, string point_name,
            Guid owner_guid, string owner_type, byte[] point_notes, float latitude_degrees, 
            float latitude_minutes, float latitude_seconds, string latitude_direction, 
            float longitude_degrees, float longitude_minutes, float longitude_seconds, 
            string longitude_direction, float azimuth_degrees_a, float azimuth_minutes_a, 
            float azimuth_seconds_a, float distance_a, float azimuth_degrees_b, 
            float azimuth_minutes_b, float azimuth_seconds_b, float distance_b, 
            string distance_units, float altitude, Guid biotope_guid, int color, byte[] icon)
        {
            // Nothing adds a CommandTimeout or transaction to the command here, and the command
            // type is passed again to ExecuteReturnObject below.
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pr_Save_Point";

            // The arguments must follow SetParameters' order exactly. Many neighbouring arguments
            // are floats, so swapping two of them, such as minutes and seconds, still compiles but
            // stores the values in the wrong columns.
            SetParameters(command, point_guid, point_number, point_name, owner_guid, owner_type, point_notes,
                latitude_degrees, latitude_minutes, latitude_seconds, latitude_direction, 
                longitude_degrees, longitude_minutes, longitude_seconds, longitude_direction,
                azimuth_degrees_a, azimuth_minutes_a, azimuth_seconds_a, distance_a, 
                azimuth_degrees_b, azimuth_minutes_b, azimuth_seconds_b, distance_b, 
                distance_units, altitude, biotope_guid, color, icon);

            // Stays 0 if the call throws or the cast fails, and 0 then reads as false.
            int retValue = 0;
            try
            {
                // The direct int cast throws if the result is null or not an int. That is caught
                // below and ends as false.
                retValue = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                // The exception is logged with the local time and not rethrown, so the caller only
                // sees false.
                _error.LogWrite(ex, DateTime.Now);
            }
			
            // For example, a procedure result of 1 gives true, while 0 or 2 gives false.
            return (bool) (retValue == 1);
        }

        /// <summary>
        /// Returns 1 when exactly one row matches and 0 otherwise, including on error. Outputs are
        /// always set to empty defaults first, so a 0 result still leaves usable values.
        /// </summary>
        public int GetByGuid(Guid point_guid, out int point_number, out string point_name, 
            out Guid owner_guid, out string owner_type, out byte[] point_notes, 
            out float latitude_degrees, out float latitude_minutes, out float latitude_seconds, 
            out string latitude_direction, out float longitude_degrees, out float longitude_minutes, 
            out float longitude_seconds, out string longitude_direction, out float azimuth_degrees_a, 
            out float azimuth_minutes_a, out float azimuth_seconds_a, out float distance_a, 
            out float azimuth_degrees_b, out float azimuth_minutes_b, out float azimuth_seconds_b, 
            out float distance_b, out string distance_units, out float altitude, out Guid biotope_guid,
            out int color, out byte[] icon)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // select * means every column is read, including notes and icon. The names read below
            // must match the table's column names.
            command.CommandText = "select * from tbl_Points where point_guid = @point_guid";

            FbParameter sp_parameter = new FbParameter("@point_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = point_guid.ToString();
            command.Parameters.Add(sp_parameter);

            // Stays null if ExecuteReturnTable throws. The null check below also covers a null
            // return.
            DataTable dt = null;

            // Out parameters must be assigned on every path, including the catch path, so the
            // defaults are set before the try. The binary outputs start as empty arrays, not null.
            point_number = 0;
            point_name = "";
            owner_guid = Guid.Empty;
            owner_type = "";
            point_notes = new byte[0];
            latitude_degrees = 0;
            latitude_minutes = 0;
            latitude_seconds = 0;
            latitude_direction = "";
            longitude_degrees = 0;
            longitude_minutes = 0;
            longitude_seconds = 0;
            longitude_direction = "";
            azimuth_degrees_a = 0;
            azimuth_minutes_a = 0;
            azimuth_seconds_a = 0;
            distance_a = 0;
            azimuth_degrees_b = 0;
            azimuth_minutes_b = 0;
            azimuth_seconds_b = 0;
            distance_b = 0;
            distance_units = "";
            altitude = 0;
            biotope_guid = Guid.Empty;
            color = 0;
            icon = new byte[0];

            // Stays 0 unless every column read below finishes.
            int retResult = 0;
            try
            {
                // Indexing a DataRow by a column name the table lacks throws. A renamed column is
                // therefore logged, and the method returns 0.
                dt = ExecuteReturnTable(command, CommandType.Text);
                // Zero or duplicate matches are treated as not found.
                if (dt != null && dt.Rows.Count == 1)
                {
                    // Each output is passed by ref to GetData, so what it writes goes straight
                    // into the caller's variable, over the default set above.
                    DBValue.GetData(dt.Rows[0]["point_number"], ref point_number );
                    DBValue.GetData(dt.Rows[0]["point_name"], ref point_name );
                    DBValue.GetData(dt.Rows[0]["owner_guid"], ref owner_guid );
                    DBValue.GetData(dt.Rows[0]["owner_type"], ref owner_type );
                    DBValue.GetData(dt.Rows[0]["point_notes"], ref point_notes );
                    DBValue.GetData(dt.Rows[0]["latitude_degrees"], ref latitude_degrees );
                    DBValue.GetData(dt.Rows[0]["latitude_minutes"], ref latitude_minutes );
                    DBValue.GetData(dt.Rows[0]["latitude_seconds"], ref latitude_seconds );
                    DBValue.GetData(dt.Rows[0]["latitude_direction"], ref latitude_direction );
                    DBValue.GetData(dt.Rows[0]["longitude_degrees"], ref longitude_degrees );
                    DBValue.GetData(dt.Rows[0]["longitude_minutes"], ref longitude_minutes );
                    DBValue.GetData(dt.Rows[0]["longitude_seconds"], ref longitude_seconds );
                    DBValue.GetData(dt.Rows[0]["longitude_direction"], ref longitude_direction );
                    DBValue.GetData(dt.Rows[0]["azimuth_degrees_a"], ref azimuth_degrees_a );
                    DBValue.GetData(dt.Rows[0]["azimuth_minutes_a"], ref azimuth_minutes_a );
                    DBValue.GetData(dt.Rows[0]["azimuth_seconds_a"], ref azimuth_seconds_a );
                    DBValue.GetData(dt.Rows[0]["distance_a"], ref distance_a );
                    DBValue.GetData(dt.Rows[0]["azimuth_degrees_b"], ref azimuth_degrees_b );
                    DBValue.GetData(dt.Rows[0]["azimuth_minutes_b"], ref azimuth_minutes_b );
                    DBValue.GetData(dt.Rows[0]["azimuth_seconds_b"], ref azimuth_seconds_b );
                    DBValue.GetData(dt.Rows[0]["distance_b"], ref distance_b );
                    DBValue.GetData(dt.Rows[0]["distance_units"], ref distance_units );
                    DBValue.GetData(dt.Rows[0]["altitude"], ref altitude );
                    DBValue.GetData(dt.Rows[0]["biotope_guid"], ref biotope_guid );
                    DBValue.GetData(dt.Rows[0]["color"], ref color );
                    DBValue.GetData(dt.Rows[0]["icon"], ref icon );
                                        
                    // Set only after every column has been read, so if a read throws, the result
                    // stays 0 even though some outputs may already be filled.
                    retResult = dt.Rows.Count;
                }
            }
            catch (Exception ex)
            {
                // Logging here keeps a failed read from reaching the caller. The caller only sees
                // the 0 result.
                _error.LogWrite(ex, DateTime.Now);
            }
            // For example, if two rows share the guid, the count check fails, so 0 is returned
            // with every output still at its default.
            return retResult;
        }

        /// <summary>
        /// Returns the raw result of PR_DELETE_PLACE_OBJECT, or 0 if it throws. The object_type
        /// value is passed to the procedure as given.
        /// </summary>
        public int DeletePoint(Guid point_guid, string object_type)
        {
            // Deletion goes through a shared procedure that takes an object type, not through a
            // delete statement on tbl_Points.
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "PR_DELETE_PLACE_OBJECT";

            // The procedure's input is named object_guid, so the point guid is sent under that
            // name, in the same text form it was saved with.
            FbParameter sp_parameter = new FbParameter("@object_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = point_guid.ToString();
            command.Parameters.Add(sp_parameter);

            // object_type is passed unchanged, and this method adds no check of its own.
            sp_parameter = new FbParameter("@object_type", FbDbType.VarChar, 50);
            sp_parameter.Value = object_type;
            command.Parameters.Add(sp_parameter);

            // 0 is what callers see for any failure, so a procedure result of 0 cannot be told
            // apart from an error.
            int result = 0;
            try
            {
                // As in SavePoint, the direct int cast throws on a null or non-int result. That is
                // caught below, and result stays 0.
                result = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _error.LogWrite(ex, DateTime.Now);
            }
            // The raw count or code is returned, not a bool, so each caller decides which values
            // count as success.
            return result;
        }

        /// <summary>
        /// Returns points sorted by point_number, or null if the query throws. Callers must check
        /// for null.
        /// </summary>
        public System.Collections.ArrayList GetAllPointsByOwner(Guid owner_guid)
        {
            // Like every method here, it builds a fresh command for this one query.
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // Only the guid, number and name are selected, which keeps list building light even
            // when points have icons and notes.
            command.CommandText = "select point_guid, point_number, point_name from tbl_Points where owner_guid = @owner_guid order by point_number";

            // The owner guid must match the text form that SetParameters stored for owner_guid.
            FbParameter sp_parameter = new FbParameter("@owner_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = owner_guid.ToString();
            command.Parameters.Add(sp_parameter);

            // Stays null when the query throws, so a failure returns null, not an empty list.
            System.Collections.ArrayList res = null;

            try
            {
                // ExecuteReturnTableItem receives the three selected columns, sorted by
                // point_number.
                res = ExecuteReturnTableItem(command, CommandType.Text);
            }
            catch (Exception ex)
            {
                _error.LogWrite(ex, DateTime.Now);
            }
            return res;
        }
        
        /// <summary>
        /// If the query throws, the freshly built empty TreeItem is returned instead of null.
        /// </summary>
        public TreeItem GetPointForTree(Guid point_guid)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // Only the guid and name are selected, the two columns ExecuteReturnSignleTreeItem
            // receives here.
            command.CommandText = "select point_guid, point_name from tbl_Points where point_guid = @point_guid";

            FbParameter sp_parameter = new FbParameter("@point_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = point_guid.ToString();
            command.Parameters.Add(sp_parameter);

            // This empty TreeItem is returned only if the call throws. If the call returns, its
            // result replaces this item, whatever that result is.
            TreeItem res = new TreeItem();

            try
            {
                res = ExecuteReturnSignleTreeItem(command, CommandType.Text);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets the empty TreeItem
                // built above.
                _error.LogWrite(ex, DateTime.Now);
            }
            return res;
        }

        /// <summary>
        /// Returns null on error, not an empty table. Rows come back in no fixed order, since there
        /// is no order by.
        /// </summary>
        public DataTable GetAllCountries()
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // All three columns come back, the code and both name columns, and the caller picks
            // which name to show.
            command.CommandText = "select country_code, country_name_eng, country_name_rus from tbl_Countries";
           
            // Stays null if ExecuteReturnTable throws.
            System.Data.DataTable ds = null;

            try
            {
                ds = ExecuteReturnTable(command, CommandType.Text);
            }
            catch (Exception ex)
            {
                _error.LogWrite(ex, DateTime.Now);
            }
            return ds;
        }

        /// <summary>
        /// Returns null if the procedure call throws. Callers must check for null.
        /// </summary>
        public System.Collections.ArrayList GetPointOwners(Guid point_guid)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            // The owners come from a stored procedure that takes only the point guid, unlike the
            // plain table queries above.
            command.CommandText = "PR_GET_POINT_OWNERS";

            FbParameter sp_parameter = new FbParameter("@point_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = point_guid.ToString();
            // The guid goes in as the same 40-character text form used everywhere else in this
            // class.
            command.Parameters.Add(sp_parameter);

            // Stays null when the call throws, so the caller must tell null apart from an empty
            // list.
            System.Collections.ArrayList res = null;

            try
            {
                // ExecuteReturnArray is used here, not ExecuteReturnTableItem as in
                // GetAllPointsByOwner.
                res = ExecuteReturnArray(command, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _error.LogWrite(ex, DateTime.Now);
            }
            // The result is returned as is, so a caller with no null check fails on its first use
            // of the list.
            return res;
        }
        
    }
}
