/*
 * Reads and writes biotope records, plus plant, location and country rows, in a Firebird database
 * through the command helpers inherited from AbstractDAL. Each public method builds a fresh
 * FbCommand, either inline SQL or a stored procedure, binds values as typed parameters and runs
 * it. Any exception thrown while the command executes is caught and logged through the shared
 * static ErrorHandler, so failures come back as defaults: false, zero or a null table. SaveBiotope
 * and GetByGuid mirror each other over the same fourteen biotope fields, and SetParameters binds
 * those fields for the save.
 */
using System;
using System.Data;
using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;

namespace DBLibrary
{
    public class BiotopeDAL : AbstractDAL
    {
        public BiotopeDAL()
            : base()
        {
        }

        /// <summary>
        /// Static, so one ErrorHandler instance is shared by every BiotopeDAL object.
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

        /// <summary>
        /// Adds the fourteen biotope values to the command as named, typed parameters; nothing here
        /// clears existing parameters, so the caller must pass a fresh command.
        /// </summary>
        private void SetParameters(FbCommand command,
                                    Guid biotope_guid,
                                    string biotope_name,
                                    string biotope_type,
                                    float biotope_lux,
                                    float biotope_altitude,
                                    string ground,
                                    bool on_slope,
                                    string height_units,
                                    float slope_height,
                                    float slope_max_height,
                                    float slope_min_height,
                                    string slope_direction,
                                    string landscape_description,
                                    byte[] biotope_notes)
        {
            // The GUID is stored as text; its 36-character string form fits the 40-character
            // column.
            FbParameter parameter = new FbParameter("@biotope_guid", FbDbType.VarChar, 40);
            parameter.Value = biotope_guid.ToString();
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@biotope_name", FbDbType.VarChar, 200);
            parameter.Value = biotope_name;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@biotope_type", FbDbType.VarChar, 200);
            parameter.Value = biotope_type;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@biotope_lux", FbDbType.Float);
            parameter.Value = biotope_lux;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@biotope_altitude", FbDbType.Float);
            parameter.Value = biotope_altitude;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@ground", FbDbType.VarChar, 200);
            parameter.Value = ground;
            command.Parameters.Add(parameter);

            // on_slope is stored as SMALLINT, 1 for true and 0 for false; GetByGuid reverses this
            // mapping.
            parameter = new FbParameter("@on_slope", FbDbType.SmallInt);
            parameter.Value = on_slope ? 1 : 0;
            command.Parameters.Add(parameter);

            // Declared as CHAR(1), so only a single-character unit code fits.
            parameter = new FbParameter("@height_units", FbDbType.Char, 1);
            parameter.Value = height_units;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@slope_height", FbDbType.Float);
            parameter.Value = slope_height;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@slope_max_height", FbDbType.Float);
            parameter.Value = slope_max_height;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@slope_min_height", FbDbType.Float);
            parameter.Value = slope_min_height;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@slope_direction", FbDbType.VarChar, 10);
            parameter.Value = slope_direction;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@landscape_description", FbDbType.VarChar, 2000);
            parameter.Value = landscape_description;
            command.Parameters.Add(parameter);

            // Notes travel as a binary blob; GetByGuid hands back an empty array, not null, when
            // no row is loaded.
            parameter = new FbParameter("@biotope_notes", FbDbType.Binary);
            parameter.Value = biotope_notes;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Sends all biotope fields to pr_Save_Biotope and reports success only when the procedure
        /// returns exactly 1.
        /// </summary>
        public bool SaveBiotope(Guid biotope_guid,
                                string biotope_name,
                                string biotope_type,
                                float biotope_lux,
                                float biotope_altitude,
                                string ground,
                                bool on_slope,
                                string height_units,
                                float slope_height,
                                float slope_max_height,
                                float slope_min_height,
                                string slope_direction,
                                string landscape_description,
                                byte[] biotope_notes)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pr_Save_Biotope";

            SetParameters(command, biotope_guid, biotope_name, biotope_type, biotope_lux, biotope_altitude, ground, on_slope, height_units,
                slope_height, slope_max_height, slope_min_height, slope_direction, landscape_description, biotope_notes);

            int result = 0;
            try
            {
                // The cast expects an int; a null or a value of another type throws, the exception
                // is logged below, and result stays 0, so the method returns false.
                result = (int)this.ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            // Any value other than 1, including the 0 left by a caught exception, means failure.
            return result == 1 ? true : false;
        }

        /// <summary>
        /// Loads one biotope row into the out parameters and returns the number of rows used: 1
        /// when exactly one row matches, otherwise 0.
        /// </summary>
        public int GetByGuid(Guid biotope_guid,
                            out string biotope_name,
                            out string biotope_type,
                            out float biotope_lux,
                            out float biotope_altitude,
                            out string ground,
                            out bool on_slope,
                            out string height_units,
                            out float slope_height,
                            out float slope_max_height,
                            out float slope_min_height,
                            out string slope_direction,
                            out string landscape_description,
                            out byte[] biotope_notes)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "select * from tbl_BiotopeUnits where biotope_guid = @biotope_guid";

            FbParameter parameter = new FbParameter("@biotope_guid", FbDbType.VarChar, 40);
            parameter.Value = biotope_guid.ToString();
            command.Parameters.Add(parameter);

            // Every out parameter gets a default first, so callers see empty strings, zeros, false
            // and an empty byte array when nothing is found or the query fails.
            DataTable result = null;
            int return_count = 0;
            biotope_guid = Guid.Empty;
            biotope_name = "";
            biotope_type = "";
            biotope_lux = 0.0f;
            biotope_altitude = 0.0f;
            ground = "";
            on_slope = false;
            height_units = "";
            slope_height = 0.0f;
            slope_max_height = 0.0f; ;
            slope_min_height = 0.0f; ;
            slope_direction = "";
            landscape_description = "";

            biotope_notes = new byte[0];
            try
            {
                result = this.ExecuteReturnTable(command, CommandType.Text);
                // Zero matches and duplicate matches both leave the defaults in place; with two
                // matching rows the method returns 0, not 2.
                if (result != null && result.Rows.Count == 1)
                {
                    DBValue.GetData(result.Rows[0]["biotope_name"], ref biotope_name);
                    DBValue.GetData(result.Rows[0]["biotope_type"], ref biotope_type);
                    DBValue.GetData(result.Rows[0]["biotope_lux"], ref biotope_lux);
                    DBValue.GetData(result.Rows[0]["biotope_altitude"], ref biotope_altitude);
                    DBValue.GetData(result.Rows[0]["ground"], ref ground);

                    // on_slope is read into a short first; only the stored value 1 becomes true,
                    // and any other number reads as false.
                    short slope_value = 0;
                    DBValue.GetData(result.Rows[0]["on_slope"], ref slope_value);
                    on_slope = slope_value == 1 ? true : false;

                    DBValue.GetData(result.Rows[0]["height_units"], ref height_units);
                    DBValue.GetData(result.Rows[0]["slope_height"], ref slope_height);
                    DBValue.GetData(result.Rows[0]["slope_max_height"], ref slope_max_height);
                    DBValue.GetData(result.Rows[0]["slope_min_height"], ref slope_min_height);
                    DBValue.GetData(result.Rows[0]["slope_direction"], ref slope_direction);
                    DBValue.GetData(result.Rows[0]["landscape_description"], ref landscape_description);

                    DBValue.GetData(result.Rows[0]["biotope_notes"], ref biotope_notes);
                    // Set only after every column has been read, so an exception part way through
                    // still returns 0, although out parameters filled before the failure keep
                    // their values.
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
        /// Deletes rows from tbl_Locations by GUID and returns how many were removed; 0 covers both
        /// a missing location and a logged failure.
        /// </summary>
        public int DeleteLocation(Guid location_guid)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "delete from tbl_Locations where location_guid = @location_guid";

            FbParameter parameter = new FbParameter("@location_guid", FbDbType.VarChar, 40);
            parameter.Value = location_guid.ToString();
            command.Parameters.Add(parameter);

            int records_affected = 0;
            try
            {
                this.ExecuteReturnVoid(command, out records_affected, CommandType.Text);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }
            return records_affected;
        }


        /// <summary>
        /// Returns the plants whose owner is the given biotope, ordered by plant_number, or null
        /// when the query throws.
        /// </summary>
        public DataTable GetAllPlants(Guid BiotopeGuid)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "select plant_guid, plant_number, latin_name, common_name, layer from tbl_PlantUnits where owner_guid = @owner_guid order by plant_number";

            FbParameter parameter = new FbParameter("@owner_guid", FbDbType.VarChar, 40);
            parameter.Value = BiotopeGuid.ToString();
            command.Parameters.Add(parameter);

            DataTable result = null;
            try
            {
                result = this.ExecuteReturnTable(command, CommandType.Text);
                // The table is named plants_list only when a table actually came back.
                if (result != null)
                    result.TableName = "plants_list";
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }
            return result;
        }

        /// <summary>
        /// Returns every country code with its English and Russian names, in no set order, or null
        /// when the query throws.
        /// </summary>
        public DataTable GetAllCountries()
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "select country_code, country_name_eng, country_name_rus from tbl_Countries";

            DataTable result = null;
            try
            {
                result = this.ExecuteReturnTable(command, CommandType.Text);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }
            return result;
        }

        /// <summary>
        /// Removes one plant from a biotope's list through PR_DELETEFROM_PLANTSLIST; as with
        /// SaveBiotope, true only when the procedure returns 1.
        /// </summary>
        public bool DeletePlant(Guid PlantGuid, Guid BiotopeGuid, int PlantNumber)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "PR_DELETEFROM_PLANTSLIST";

            FbParameter parameter = new FbParameter("@plant_guid", FbDbType.VarChar, 40);
            parameter.Value = PlantGuid.ToString();
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@owner_guid", FbDbType.VarChar, 40);
            parameter.Value = BiotopeGuid.ToString();
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@plant_number", FbDbType.Integer);
            parameter.Value = PlantNumber;
            command.Parameters.Add(parameter);

            int result = 0;
            try
            {
                result = (int)this.ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            return result == 1 ? true : false;
        }

        /// <summary>
        /// Passes the plant's position in the biotope's list and a one-character direction to
        /// PR_MOVE_PLANT.
        /// </summary>
        public bool MovePlant(Guid BiotopeGuid, int PlantNumber, char Direction)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "PR_MOVE_PLANT";


            FbParameter parameter = new FbParameter("@owner_guid", FbDbType.VarChar, 40);
            parameter.Value = BiotopeGuid.ToString();
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@plant_number", FbDbType.Integer);
            parameter.Value = PlantNumber;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@direction_char", FbDbType.Char);
            parameter.Value = Direction;
            command.Parameters.Add(parameter);

            bool result = false;
            try
            {
                int _result;
                // The affected-row count is ignored, so true means only that no exception was
                // thrown.
                this.ExecuteReturnVoid(command, out _result, CommandType.StoredProcedure);
                result = true;
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            return result;
        }

        /// <summary>
        /// Lists every biotope's GUID and name sorted by name, or null when the query throws.
        /// </summary>
        public DataTable GetAllBiotopes()
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "select biotope_guid, biotope_name from tbl_BiotopeUnits order by biotope_name";
            DataTable result = null;
            try
            {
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
