/*
 * Saves and reads user-defined sighting objects in a Firebird database through the inherited
 * AbstractDAL helpers. SaveObject binds eight values to the PR_SAVE_USEROBJECT procedure inline.
 * GetObjectByGuid reads a tbl_User_Objects row joined with its tbl_sighting_objects row. Database
 * exceptions are written through a static ErrorHandler shared by all instances and turned into
 * false or 0, and neither method throws on a row count other than one.
 */
using System;

namespace DBLibrary
{
    public class UserObjectDAL : AbstractDAL
    {
        private static  ErrorHandler _error = new ErrorHandler( );

        public UserObjectDAL()
        {
        }

        /// <summary>
        /// Returns true only when the procedure's scalar result casts to the int 1; any exception
        /// from the execution or the cast is logged and gives false. The parameters are built
        /// outside the try, and object_type and user_class_name go through ToString(), so a null in
        /// either throws NullReferenceException to the caller.
        /// </summary>
        public bool SaveObject(Guid user_object_guid,
            Guid entry_guid,
            string object_type,
            string user_class_name,
            Guid place_guid,
            string place_type,
            DateTime object_datetime,
            byte[] user_object_notes)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandText = "PR_SAVE_USEROBJECT";

            FirebirdSql.Data.FirebirdClient.FbParameter param;

            // Every Guid here is sent as its 36-character hyphenated text, which fits the declared
            // 40-character VarChar.
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@user_object_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = user_object_guid.ToString();
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@entry_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = entry_guid.ToString();
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@object_type", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50);
            param.Value = object_type.ToString();
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@user_class_name", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 300);
            param.Value = user_class_name.ToString();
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

            // The notes array is bound last as unsized binary, so its full length is passed.
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@user_object_notes", FirebirdSql.Data.FirebirdClient.FbDbType.Binary);
            param.Value = user_object_notes;
            command.Parameters.Add(param);


            int rows = 0;

            try
            {
                rows = (int)ExecuteReturnObject(command, System.Data.CommandType.StoredProcedure);
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }

            return rows == 1;
        }

        /// <summary>
        /// Returns 1 and fills the outs when exactly one row matched; otherwise it returns 0 with
        /// the outs at the defaults set below. The left outer join keeps an object that has no
        /// tbl_sighting_objects row. The place and time outs come from the joined
        /// object_place_guid, object_place_type and object_datetime columns.
        /// </summary>
        public int GetObjectByGuid(Guid user_object_guid, out Guid entry_guid,
                out string user_class_name, out Guid place_guid, out string place_type, out DateTime object_datetime,
                out byte[] user_object_notes)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select u.*, o.object_datetime, o.object_place_guid, o.object_place_type " +
                "from tbl_User_Objects u " +
                "left outer join tbl_sighting_objects o on " +
                " u.user_object_guid = o.object_guid " +
                "where user_object_guid =  @user_object_guid";

            FirebirdSql.Data.FirebirdClient.FbParameter param;
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@user_object_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = user_object_guid.ToString();
            command.Parameters.Add(param);

            System.Data.DataTable dt = null;
            // Defaults are assigned before the try so every out is defined on every exit:
            // Guid.Empty, empty strings, DateTime.MinValue and an empty byte array.
            entry_guid = Guid.Empty;
            user_class_name = "";
            place_guid = Guid.Empty;
            place_type = "";
            object_datetime = DateTime.MinValue;
            user_object_notes = new byte[0];
            
            int res = 0;

            try
            {
                dt = ExecuteReturnTable(command, System.Data.CommandType.Text);
                // No exception is raised for 0 or several matches; the block is skipped and the
                // method returns 0.
                if (dt != null && dt.Rows.Count == 1)
                {
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["entry_guid"], ref entry_guid);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["user_class_name"], ref user_class_name);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["object_place_guid"], ref place_guid);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["object_place_type"], ref place_type);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["object_datetime"], ref object_datetime);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["user_object_notes"], ref user_object_notes);
                    // res is set after all six reads, so a failed conversion still yields 0 while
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
    }
}
