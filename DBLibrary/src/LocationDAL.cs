/*
 * Stores and reads location records in a Firebird database. A save builds its parameters with
 * SetParameters and runs pr_Save_Location. A load selects the matching row and copies its columns
 * into out parameters. Deletes and lists go through a stored procedure or the base class helpers.
 * Each method builds its own FbCommand, so the only state shared between calls is the static error
 * logger. Each data method catches exceptions, logs them and returns false, 0 or null instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Data;
using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;

namespace DBLibrary
{
    /// <summary>
    /// Data access for locations: save, load, delete, list, plus the country lookup.
    /// </summary>
    public class LocationDAL : AbstractDAL
    {
        public LocationDAL() : base()
        {
        }

        /// <summary>
        /// One logger is shared by every LocationDAL instance, and each catch block writes to it
        /// with the local time.
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

        /// <summary>
        /// Parameter names and order must match pr_Save_Location. The misspelled "neareset"
        /// parameter name is what gets sent.
        /// </summary>
        private void SetParameters(FbCommand command, Guid guid, string name, byte[] notes, string country_code, string state_name, 
                string land_name, string neareset_city_name, float altitude, string altitude_units)
        {
            // Guid.ToString gives the 36-character hyphenated form, which fits in 40. GetByGuid
            // and DeleteLocation send the guid in the same form, so a change here must be made
            // there as well or lookups stop matching.
            FbParameter parameter = new FbParameter("@location_guid", FbDbType.VarChar, 40);
            parameter.Value = guid.ToString();
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@location_name", FbDbType.VarChar, 200);
            parameter.Value = name;
            command.Parameters.Add(parameter);

            // The notes go as raw bytes. Nothing here encodes or checks them.
            parameter = new FbParameter("@location_notes", FbDbType.Binary);
            
            parameter.Value = notes;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@country_code", FbDbType.VarChar, 50);
            parameter.Value = country_code;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@state_name", FbDbType.VarChar, 200);
            parameter.Value = state_name;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@land_name", FbDbType.VarChar, 200);
            parameter.Value = land_name;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@neareset_city_name", FbDbType.VarChar, 200);
            parameter.Value = neareset_city_name;
            command.Parameters.Add(parameter);

            // The altitude is stored as given. Its units travel as separate free text of up to 30
            // characters, and no conversion happens between them.
            parameter = new FbParameter("@altitude", FbDbType.Float);
            parameter.Value = altitude;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@altitude_units", FbDbType.VarChar, 30);
            parameter.Value = altitude_units;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Inserts or updates a location. Returns true only when the procedure returns exactly 1. A
        /// null or non-int return is logged and gives false.
        /// </summary>
        public bool SaveLocation(Guid guid, string name, byte[] notes, string country_code, string state_name, string land_name, string neareset_city_name,
                float altitude, string altitude_units)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pr_Save_Location";

            this.SetParameters(command, guid, name, notes, country_code, state_name, land_name, neareset_city_name, altitude, altitude_units);

            // The result starts at 0, so any exception in the call below leaves the method
            // returning false.
            int result = 0;
            try
            {
                // This is an unboxing cast, so the returned object must be a boxed int exactly. A
                // long or short from the procedure throws here, is logged, and gives false even if
                // its value is 1.
                result = (int)this.ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            return result == 1 ? true : false;
        }

        /// <summary>
        /// Loads one location by guid and returns 1 when exactly one row matches, else 0 with all
        /// outputs left at their empty or zero defaults.
        /// </summary>
        public int GetByGuid(Guid guid, out string name, out byte[] notes, out string country_code, out string state_name, out string land_name,
                                    out string neareset_city_name, out float altitude, out string altitude_units)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // The select uses "*", so the columns are read below by name and not by position.
            command.CommandText = "select * from tbl_Locations where location_guid = @location_guid";
            
            FbParameter parameter = new FbParameter("@location_guid", FbDbType.VarChar, 40);
            parameter.Value = guid.ToString();
            command.Parameters.Add(parameter);

            DataTable result = null;
            // Every out parameter is assigned before the try. This satisfies the compiler on all
            // paths and gives the defaults that callers see when the method returns 0.
            name = "";
            notes = new byte[0];
            country_code = "";
            state_name = "";
            land_name = "";
            neareset_city_name = "";
            altitude = 0.0f;
            altitude_units = "";
            int return_count = 0;
            try
            {
                result = this.ExecuteReturnTable(command, CommandType.Text);
                // Zero matching rows and several matching rows are both reported as 0.
                if(result != null && result.Rows.Count == 1)
                {
                    CommonLibrary.DBValue.GetData(result.Rows[0]["location_name"], ref name);
                    CommonLibrary.DBValue.GetData(result.Rows[0]["location_notes"], ref notes);
                    CommonLibrary.DBValue.GetData(result.Rows[0]["country_code"], ref country_code);
                    CommonLibrary.DBValue.GetData(result.Rows[0]["state_name"], ref state_name);
                    CommonLibrary.DBValue.GetData(result.Rows[0]["land_name"], ref land_name);
                    // The column is spelled nearest_city_name, unlike the parameter name used when
                    // saving.
                    CommonLibrary.DBValue.GetData(result.Rows[0]["nearest_city_name"], ref neareset_city_name);
                    CommonLibrary.DBValue.GetData(result.Rows[0]["altitude"], ref altitude);
                    CommonLibrary.DBValue.GetData(result.Rows[0]["altitude_units"], ref altitude_units);

                    // The count is set after every column is read. An exception partway through
                    // leaves it at 0, even though some outputs are already filled.
                    return_count = result.Rows.Count;
                }
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            return return_count;

        }

        /// <summary>
        /// Deletes a location or related object through PR_DELETE_PLACE_OBJECT, with object_type
        /// telling the procedure which kind it is. Returns the procedure's integer result, or 0 on
        /// error.
        /// </summary>
        public int DeleteLocation(Guid location_guid, string object_type)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            // BiotopeDAL.DeleteLocation deletes from tbl_Locations with plain SQL. This method
            // instead leaves the work, and the meaning of object_type, to the procedure.
            command.CommandText = "PR_DELETE_PLACE_OBJECT";
            
            FbParameter parameter = new FbParameter("@object_guid", FbDbType.VarChar, 40);
            parameter.Value = location_guid.ToString();
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@object_type", FbDbType.VarChar, 50);
            parameter.Value = object_type;
            command.Parameters.Add(parameter);

            int records_affected = 0;
            try
            {
                // Despite its name, this variable holds whatever the procedure returns. A null
                // return makes the cast throw, and a non-int return fails the unboxing. In both
                // cases the error is logged and 0 is returned.
                records_affected = (int)this.ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            return records_affected;
        }

        /// <summary>
        /// Returns guid and name pairs sorted by name in the form built by ExecuteReturnTreeItem,
        /// or null on error.
        /// </summary>
        public ArrayList GetAllLocations()
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "select location_guid, location_name from tbl_Locations order by location_name";
            ArrayList result = null;
            try
            {
                // The select lists location_guid before location_name, and that is the column
                // order the helper receives.
                result = this.ExecuteReturnTreeItem(command, CommandType.Text);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }
            return result;
        }

        /// <summary>
        /// Returns every country with its English and Russian names, or null on error.
        /// </summary>
        public DataTable GetAllCountries()
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // This is the same query as BiotopeDAL.GetAllCountries. It has no order by clause, so
            // the row order is whatever the database returns.
            command.CommandText = "select country_code, country_name_eng, country_name_rus from tbl_Countries";
            
            DataTable result = null;
            try
            {
                // Unlike GetAllPlants, this method leaves the table name as the helper set it.
                result = this.ExecuteReturnTable(command, CommandType.Text);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }
            return result;
        }
    }
}
