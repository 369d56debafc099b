/*
 * Saves, reads and deletes diary records in a Firebird database and lists a diary's trips and
 * entries. Each method builds its own FbCommand and passes it to the inherited AbstractDAL execute
 * helpers. Each public method wraps its database call in a try block. Any exception is written
 * through the shared static ErrorHandler, and the method returns a fallback value (false, 0 or
 * null) instead of throwing. SaveDiary, GetByGuid and DeleteDiary send their row counts through
 * CheckSingleRow, so a count other than one becomes a logged exception.
 */
using System;
using System.Collections;
using System.Data;

namespace DBLibrary
{
    public class DiaryDAL : AbstractDAL
    {
        /// <summary>
        /// Static, so one ErrorHandler receives the log writes of every DiaryDAL instance; each
        /// catch block passes it the exception and the current local time.
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

        public DiaryDAL()
        {
        }

        /// <summary>
        /// Binds the four pr_Save_Diary inputs by name. The Guid goes as its 36-character
        /// hyphenated text, which fits the 40-character VarChar. The notes go as raw binary and the
        /// date as a timestamp.
        /// </summary>
        private void SetParameters(FirebirdSql.Data.FirebirdClient.FbCommand command,
            Guid diary_guid,
            string diary_name,
            byte[] diary_notes,
            DateTime diary_creation_date
            )
        {
            FirebirdSql.Data.FirebirdClient.FbParameter param;

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@diary_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = diary_guid.ToString();
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@diary_name", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 200);
            param.Value = diary_name;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@diary_notes", FirebirdSql.Data.FirebirdClient.FbDbType.Binary);
            param.Value = diary_notes;
            command.Parameters.Add(param);

            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@diary_creation_date", FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp);
            param.Value = diary_creation_date;
            command.Parameters.Add(param);
        }

        /// <summary>
        /// Returns true only when the procedure's scalar result casts to the int 1. A null or
        /// non-int result makes the cast throw inside the try, so rows stays 0. A result of 2 is
        /// kept in rows but makes CheckSingleRow throw, which is logged, so the method still
        /// returns false.
        /// </summary>
        public bool SaveDiary(Guid diary_guid, string diary_name, byte[] diary_notes, DateTime diary_creation_date)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandText = "pr_Save_Diary";

            SetParameters(command, diary_guid, diary_name, diary_notes, diary_creation_date);
            
            int rows = 0;
            
            try
            {
                rows = (int)ExecuteReturnObject(command, System.Data.CommandType.StoredProcedure);
                CheckSingleRow(rows, diary_guid);
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }

            return rows == 1;
        }

        /// <summary>
        /// Returns 1 and fills the outs when exactly one row matched, otherwise 0.
        /// </summary>
        public int GetByGuid(Guid diary_guid, out string diary_name, out byte[] diary_notes, out DateTime diary_creation_date)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select * from tbl_Diaries where diary_guid = @diary_guid";

            FirebirdSql.Data.FirebirdClient.FbParameter param;
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@diary_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = diary_guid.ToString();
            command.Parameters.Add(param);
            
            DataTable dt = null;
            int res = 0;

            // The outs get defaults before the try because C# requires every out parameter to be
            // assigned on every path, including the exception path. On a failed lookup the caller
            // receives an empty name, an empty array and the current time.
            diary_name = "";
            diary_notes = new byte[0];
            diary_creation_date = DateTime.Now;
            
            try
            {
                dt = ExecuteReturnTable(command, System.Data.CommandType.Text);
                // A count of 0 or above 1 throws here and is logged, so the block below runs only
                // on a unique match.
                CheckSingleRow(dt.Rows.Count, diary_guid);
                if (dt != null && dt.Rows.Count == 1)
                {
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["diary_name"], ref diary_name);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["diary_notes"], ref diary_notes);
                    CommonLibrary.DBValue.GetData(dt.Rows[0]["diary_creation_date"], ref diary_creation_date);
                    // res is set after the three reads, so a failing conversion leaves it at 0
                    // even if earlier outs already hold row values.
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
        /// Returns the affected-row count from ExecuteReturnVoid. CheckSingleRow only logs a count
        /// other than 1; that count is still returned, so 0 or 2 can reach the caller. The
        /// statement touches tbl_Diaries alone.
        /// </summary>
        public int DeleteDiary(Guid diary_guid)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "delete from tbl_Diaries where diary_guid = @diary_guid";

            FirebirdSql.Data.FirebirdClient.FbParameter param;
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@diary_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = diary_guid.ToString();
            command.Parameters.Add(param);

            int rows = 0;

            try
            {
                ExecuteReturnVoid(command, out rows, System.Data.CommandType.Text);
                CheckSingleRow(rows, diary_guid);
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }
            return rows;
        }

        /// <summary>
        /// Turns an unexpected count into an exception that names the Guid. For example, a count of
        /// 3 gives "In database there are 3 diaries with Guid = …". Only 0 and values above 1 are
        /// tested, so 1 and negative counts pass silently.
        /// </summary>
        private void CheckSingleRow(int rows_count, Guid diary_guid)
        {
            if (rows_count == 0)
                throw new Exception("The wanted diary doesn't exists. Guid = " + diary_guid.ToString());
            if (rows_count > 1)
                throw new Exception("In database there are " + rows_count.ToString() +
                    " diaries with Guid = " + diary_guid.ToString());
        }

        /// <summary>
        /// Returns trip_guid, trip_name and begin_date for each trip linked to the diary, in a
        /// DataTable named Trips. If the query throws, dt stays null and null is returned.
        /// </summary>
        public DataTable GetTripsInfo(Guid diary_guid)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select trip_guid, trip_name, begin_date from tbl_Trips where diary_guid = @diary_guid";

            FirebirdSql.Data.FirebirdClient.FbParameter param;
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@diary_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = diary_guid.ToString();
            command.Parameters.Add(param);

            DataTable dt = null;

            try
            {
                dt = ExecuteReturnTable(command, System.Data.CommandType.Text);
                if (dt != null) dt.TableName = "Trips";
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }
            return dt;
        }

        /// <summary>
        /// Selects the Guid and name of every tbl_Diaries row, with no filter, oldest creation date
        /// first. The list is whatever ExecuteReturnTreeItem builds, or null after a logged
        /// exception.
        /// </summary>
        public ArrayList GetAllVisibleDiaries()
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select diary_guid, diary_name from tbl_Diaries order by DIARY_CREATION_DATE";
            
            ArrayList diaries_array = null;

            try
            {
                diaries_array = ExecuteReturnTreeItem(command, System.Data.CommandType.Text);
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }

            return diaries_array;
        }

        public ArrayList GetAllEntriesByDiary(Guid diary_guid) 
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandText = "PR_GET_FULL_ENTRIES";

            FirebirdSql.Data.FirebirdClient.FbParameter param;
            param = new FirebirdSql.Data.FirebirdClient.FbParameter("@owner_guid", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 40);
            param.Value = diary_guid.ToString();
            command.Parameters.Add(param);

            ArrayList entries = null;
            try
            {
                entries = ExecuteReturnDoubleTreeItem(command, System.Data.CommandType.StoredProcedure);
            }
            catch (Exception ee)
            {
                _error.LogWrite(ee, DateTime.Now);
            }
            return entries;
        }
    }
}
