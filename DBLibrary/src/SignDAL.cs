/*
 * Saves, reads and deletes animal-sign records in a Firebird database, each method building an
 * FbCommand and running it through inherited AbstractDAL helpers. SaveSign sends nineteen values
 * to the PR_SAVE_ANIMALSIGN procedure via SetParameters. GetSignByGuid reads one sign joined with
 * its tbl_sighting_objects row, and DeleteSign removes the tbl_Animal_Sign row. Exceptions from
 * the database calls are written through a static ErrorHandler shared by all instances. Unlike
 * DiaryDAL, no row-count check throws here: a count other than one makes SaveSign return false and
 * GetSignByGuid return 0, while DeleteSign returns the count as it is.
 */
using System;

namespace DBLibrary
{
    public class SignDAL : AbstractDAL
    {
        /// <summary>
        /// Static, so it is created once for the SignDAL type and shared by every instance; it is a
        /// separate object from the one held by DiaryDAL.
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

        public SignDAL()
        {
        }

        /// <summary>
        /// Binds all nineteen procedure inputs by name, in a fixed order. Guids are sent as their
        /// 36-character hyphenated text in 40-character VarChars. The three dimensions and the
        /// weight are sent as Float, the notes as binary and the time as a timestamp. object_type,
        /// sign_type, another_type and sign_position go through ToString(), so a null in any of
        /// them throws NullReferenceException here; the other strings are bound as given.
        /// </summary>
        private void SetParameters(FirebirdSql.Data.FirebirdClient.FbCommand command,
            Guid sign_guid,
            Guid entry_guid,
            string object_type,
            string animal_science_name,
            string animal_common_name,
            string sign_type,
            string another_type,
            string sign_descr,
            float sign_width,
            float sign_length,
            float sign_height,
            string size_units,
            float sign_weight,
            string weight_units,
            string sign_position,
            byte[] sign_notes,
            Guid place_guid,
            string place_type,
            DateTime object_datetime)
        {
            FirebirdSql.Data.FirebirdClient.FbParameter param;

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = sign_guid.ToString();
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@entry_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = entry_guid.ToString();
            command.Parameters.Add(param);

            // The string's ToString() returns the same text, so this call changes no value; its
            // only effect is the NullReferenceException when object_type is null.
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@object_type", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50);
            param.Value = object_type.ToString();
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@animal_science_name", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 200);
            param.Value = animal_science_name;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@animal_common_name", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 200);
            param.Value = animal_common_name;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_type", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 300);
            param.Value = sign_type.ToString(); ;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@another_type", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50);
            param.Value = another_type.ToString(); ;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_descr", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 2000);
            param.Value = sign_descr;
            command.Parameters.Add(param);

            // Width, length and height are bound one after another as single-precision Float
            // values, matching the float arguments, so no conversion happens here.
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_width", FirebirdSql.Data.FirebirdClient.FbDbType.Float);
            param.Value = sign_width;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_length", FirebirdSql.Data.FirebirdClient.FbDbType.Float);
            param.Value = sign_length;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_height", FirebirdSql.Data.FirebirdClient.FbDbType.Float);
            param.Value = sign_height;
            command.Parameters.Add(param);

            // Both unit parameters, this one and weight_units below, are declared with a size of
            // two characters, unlike the longer text fields around them.
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@size_units", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 2);
            param.Value = size_units;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_weight", FirebirdSql.Data.FirebirdClient.FbDbType.Float);
            param.Value = sign_weight;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@weight_units", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 2);
            param.Value = weight_units;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_position", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 500);
            param.Value = sign_position.ToString();
            command.Parameters.Add(param);

            // Binary with no size, so the whole notes array is passed as it is.
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_notes", FirebirdSql.Data.FirebirdClient.FbDbType.Binary);
            param.Value = sign_notes;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@place_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = place_guid.ToString();
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@place_type", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50);
            param.Value = place_type;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@object_datetime", FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp);
            param.Value = object_datetime;
            command.Parameters.Add(param);
        }

        /// <summary>
        /// Returns true only when the procedure's scalar result casts to the int 1. SetParameters
        /// runs before the try, so a NullReferenceException from a null object_type, sign_type,
        /// another_type or sign_position reaches the caller rather than being logged. Exceptions
        /// from the execution or the cast are logged and give false.
        /// </summary>
        public bool SaveSign(Guid sign_guid,
            Guid entry_guid,
            string object_type,
            string animal_science_name,
            string animal_common_name,
            string sign_type,
            string another_type,
            string sign_descr,
            float sign_width,
            float sign_length,
            float sign_height,
            string size_units,
            float sign_weight,
            string weight_units,
            string sign_position,
            byte[] sign_notes,
            Guid place_guid,
            string place_type,
            DateTime object_datetime)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandText = "PR_SAVE_ANIMALSIGN";

            SetParameters(command, sign_guid, entry_guid, object_type,
                animal_science_name, animal_common_name, sign_type, another_type, sign_descr,
                sign_width, sign_length, sign_height, size_units,
                sign_weight, weight_units, sign_position, sign_notes,
                place_guid, place_type, object_datetime);

            int rows = 0;
            
            try
            {
                // A null or non-int scalar makes this cast throw, which is logged and leaves rows
                // at 0.
                rows = (int)ExecuteReturnObject(command, System.Data.CommandType.StoredProcedure);
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }

            return rows == 1;
        }

        /// <summary>
        /// Fills the outs from the sign row and returns 1 when exactly one row matched. It returns
        /// 0 otherwise, including after a logged exception. Zero or several matches raise no error;
        /// the outs just keep their defaults. object_type is not among the outputs, though SaveSign
        /// takes it.
        /// </summary>
        public int GetSignByGuid(Guid sign_guid, out Guid entry_guid,
                out string animal_science_name, out string animal_common_name,
                out string sign_type, out string another_type, out string sign_descr,
                out float sign_width, out float sign_length, out float sign_height, out string size_units,
                out float sign_weight, out string weight_units, out string sign_position,
                out byte[] sign_notes, out Guid place_guid, out string place_type, out DateTime object_datetime)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.Text;
            // The left outer join keeps a sign that has no tbl_sighting_objects row; the three o
            // columns are then null for that row. The place and time outs are read from these
            // joined columns.
            command.CommandText = "select s.*, o.object_datetime, o.object_place_guid, o.object_place_type " +
                "from tbl_Animal_Sign s " +
                "left outer join tbl_sighting_objects o on " +
                " s.sign_guid = o.object_guid " +
                "where sign_guid =  @sign_guid";

            FirebirdSql.Data.FirebirdClient.FbParameter param;
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = sign_guid.ToString();
            command.Parameters.Add(param);
            
            System.Data.DataTable dt = null;
            // Every out is assigned before the try so each exit path returns defined values: empty
            // strings, zero sizes, Guid.Empty, an empty byte array and DateTime.MinValue. The time
            // default differs from the current-time default in DiaryDAL.GetByGuid.
            entry_guid = Guid.Empty;
            animal_science_name = "";
            animal_common_name = "";
            sign_type = "";
            another_type = "";
            sign_descr = "";
            sign_width = 0;
            sign_length = 0;
            sign_height = 0;
            size_units = "";
            sign_weight = 0;
            weight_units = "";
            sign_position = "";
            sign_notes = new byte[0];
            place_guid = Guid.Empty;
            place_type = "";
            object_datetime = DateTime.MinValue;

            int res = 0;

            try
            {
                dt = ExecuteReturnTable(command, System.Data.CommandType.Text);
                // The null test guards against ExecuteReturnTable returning no table; with 0 or
                // several rows the block is skipped and res stays 0.
                if (dt != null && dt.Rows.Count == 1)
                {
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["entry_guid"], ref entry_guid);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["animal_science_name"], ref animal_science_name);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["animal_common_name"], ref animal_common_name);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_type"], ref sign_type);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["another_type"], ref another_type);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_descr"], ref sign_descr);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_width"], ref sign_width);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_length"], ref sign_length);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_height"], ref sign_height);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["size_units"], ref size_units);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_weight"], ref sign_weight);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["weight_units"], ref weight_units);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_position"], ref sign_position);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["sign_notes"], ref sign_notes);
                    // Place and time are read from the joined columns under their object_ names,
                    // while the outs are named place_guid, place_type and object_datetime.
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["object_place_guid"], ref place_guid);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["object_place_type"], ref place_type);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["object_datetime"], ref object_datetime);
                    // res is set last, so if any GetData call throws, the result stays 0 while
                    // outs read before it keep their row values.
                    res = dt.Rows.Count;
                }
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }

            return res;
        }

        /// <summary>
        /// Deletes from tbl_Animal_Sign only; the statement touches no tbl_sighting_objects row.
        /// Returns the affected-row count from ExecuteReturnVoid without checking it, or the count
        /// held when an exception was logged.
        /// </summary>
        public int DeleteSign(Guid sign_guid)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "delete from tbl_Animal_Sign where sign_guid = @sign_guid";

            FirebirdSql.Data.FirebirdClient.FbParameter param;
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@sign_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = sign_guid.ToString();
            command.Parameters.Add(param);

            int rows = 0;

            try
            {
                ExecuteReturnVoid(command, out rows, System.Data.CommandType.Text);
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }
            return rows;
        }
    }
}
