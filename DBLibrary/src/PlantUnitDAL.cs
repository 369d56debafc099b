/*
 * Stores, reads and deletes plant unit records in a Firebird database, keyed by a plant GUID that
 * is always sent as its string form in a 40-character VarChar parameter. Each public method builds
 * its own FbCommand and runs it through the ExecuteReturnObject, ExecuteReturnTable or
 * ExecuteReturnVoid helper. Saving first fills the command through SetParameters and then calls a
 * stored procedure. Every exception is caught and written to one shared static log, and the method
 * returns its failure value instead of throwing.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;

namespace DBLibrary
{
	public class PlantUnitDAL : AbstractDAL
	{
        /// <summary>
        /// Static, so every instance writes to this one handler, and each catch in the class logs
        /// here and swallows the exception.
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

		public PlantUnitDAL()
		{
		}

        /// <summary>
        /// Adds eleven parameters to the command without clearing it, so it is called exactly once
        /// on a freshly created command. Declared sizes bound the text values: names 300,
        /// area_units and pheno_stage 10, layer 3.
        /// </summary>
        private void SetParameters(FbCommand command, Guid plant_guid, Guid owner_guid, int plant_number,
            string common_name, string latin_name, long density, string area_units,
            short project_cover, string pheno_stage, string layer, byte[] plant_notes)
        {
            FbParameter sp_parameter;

            sp_parameter = new FbParameter("@plant_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = plant_guid.ToString();
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@owner_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = owner_guid.ToString();
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@plant_number", FbDbType.Integer);
            sp_parameter.Value = plant_number;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@common_name", FbDbType.VarChar, 300);
            sp_parameter.Value = common_name;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@latin_name", FbDbType.VarChar, 300);
            sp_parameter.Value = latin_name;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@density", FbDbType.BigInt);
            sp_parameter.Value = density;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@area_units", FbDbType.VarChar, 10);
            sp_parameter.Value = area_units;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@project_cover", FbDbType.SmallInt);
            sp_parameter.Value = project_cover;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@pheno_stage", FbDbType.VarChar, 10);
            sp_parameter.Value = pheno_stage;
            command.Parameters.Add(sp_parameter);

            sp_parameter = new FbParameter("@layer", FbDbType.VarChar, 3);
            sp_parameter.Value = layer;
            command.Parameters.Add(sp_parameter);

            // Notes travel as raw bytes, and the array is passed exactly as given.
            sp_parameter = new FbParameter("@plant_notes", FbDbType.Binary);
            sp_parameter.Value = plant_notes;
            command.Parameters.Add(sp_parameter);
        }

        public bool SavePlantUnit(Guid plant_guid, Guid owner_guid, int plant_number, string common_name, 
            string latin_name, long density, string area_units, short project_cover, string pheno_stage, 
            string layer, byte[] plant_notes)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pr_Save_PlantUnit";

            SetParameters(command, plant_guid, owner_guid, plant_number, common_name, latin_name, density,
                area_units, project_cover, pheno_stage, layer, plant_notes);

            int retValue = 0;
            try
            {
                // The procedure's single returned value is unboxed to int, so a null or non-int
                // result throws, gets logged, and leaves retValue at 0.
                retValue = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _error.LogWrite(ex, DateTime.Now);
            }
			
            // Gives true only when the procedure returned exactly 1. For example, 0, 2 or an
            // exception all give false.
            return (bool) (retValue == 1);
        }

        /// <summary>
        /// Returns how many rows it loaded: 1 when exactly one row matches, otherwise 0. The out
        /// values keep their defaults unless that row is read.
        /// </summary>
        public int GetPlantByGuid(Guid plant_guid, out Guid owner_guid, out int plant_number, out string common_name, 
            out string latin_name, out long density, out string area_units, out short project_cover, 
            out string pheno_stage, out string layer, out byte[] plant_notes)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "select * from tbl_PlantUnits where plant_guid = @plant_guid";

            FbParameter sp_parameter = new FbParameter("@plant_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = plant_guid.ToString();
            command.Parameters.Add(sp_parameter);

            DataTable dt = null;

            int retResult = 0;
            // Out parameters must be assigned before any return, so they start as Guid.Empty, 0,
            // empty strings and an empty array. These are what callers get for a missing key or an
            // error.
            owner_guid = Guid.Empty;
            plant_number = 0;
            common_name = "";
            latin_name = "";
            density = 0;
            area_units = "";
            project_cover = 0;
            pheno_stage = "";
            layer = "";
            plant_notes = new byte[0];

            try
            {
                dt = ExecuteReturnTable(command, CommandType.Text);
                // Exactly one row is required, so two rows sharing a plant_guid give 0 just as no
                // rows do.
                if (dt != null && dt.Rows.Count == 1)
                {
                    // Set before the columns are read, so if a later GetData call throws, the
                    // method still returns 1 with only the earlier columns filled.
                    retResult = dt.Rows.Count;
                    
                    // Each call copies a column of the single row into its out variable through a
                    // ref argument. Columns are looked up by name, so the table's column order
                    // does not matter.
                    DBValue.GetData(dt.Rows[0]["owner_guid"], ref owner_guid);
                    DBValue.GetData(dt.Rows[0]["common_name"], ref common_name);
                    DBValue.GetData(dt.Rows[0]["plant_number"], ref plant_number);
                    DBValue.GetData(dt.Rows[0]["latin_name"], ref latin_name);
                    DBValue.GetData(dt.Rows[0]["density"], ref density);
                    DBValue.GetData(dt.Rows[0]["area_units"], ref area_units);
                    DBValue.GetData(dt.Rows[0]["project_cover"], ref project_cover);
                    DBValue.GetData(dt.Rows[0]["pheno_stage"], ref pheno_stage);
                    DBValue.GetData(dt.Rows[0]["layer"], ref layer);
                    DBValue.GetData(dt.Rows[0]["plant_notes"], ref plant_notes);
                }
            }
            catch (Exception ex)
            {
                _error.LogWrite(ex, DateTime.Now);
            }
            return retResult;
        }

        public bool DeletePlantUnit(Guid PlantGuid)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "delete from tbl_PlantUnits where plant_guid = @plant_guid";

            FbParameter sp_parameter = new FbParameter("@plant_guid", FbDbType.VarChar, 40);
            sp_parameter.Value = PlantGuid.ToString();
            command.Parameters.Add(sp_parameter);

            int result = 0;
            try
            {
                // The count comes back through result, which stays 0 if the call throws.
                ExecuteReturnVoid(command, out result, CommandType.Text);
            }
            catch (Exception ex)
            {
                _error.LogWrite(ex, DateTime.Now);
            }
            // Gives true only when result is exactly 1. For example, a GUID with no row gives 0
            // and therefore false.
            return (bool) (result == 1);
        }

    }

}
