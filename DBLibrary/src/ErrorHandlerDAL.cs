/*
 * Writes to and clears an error log table through two stored procedures, run by AbstractDAL's
 * ExecuteReturnObject. Write builds a stored-procedure command, has SetParameters attach five
 * parameters in a fixed order, and unboxes the single returned value as int. ClearLog sends no
 * parameters and unboxes its result as long. Error_Level names the log levels.
 */
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using CommonLibrary;

namespace DBLibrary
{
    public class ErrorHandlerDAL: AbstractDAL
    {
        public ErrorHandlerDAL()
        {
        }

        /// <summary>
        /// Установка параметров
        /// </summary>
        /// <param name="command"></param>
        private void SetParameters(FbCommand command, 
            string error_level,
            string error_name,
            string description,
            string error_trace,
            DateTime error_date)
        {
            // Определим параметры CommandText
            FbParameter param = new FbParameter("@error_level", FbDbType.VarChar, 20);
            // Level and name go as VarChar with sizes 20 and 350; description and trace go as
            // Binary with size 80, and the date goes as TimeStamp.
            param.Value = error_level;
            command.Parameters.Add(param);

            param = new FbParameter("@error_name", FbDbType.VarChar, 350);
            param.Value = error_name;
            command.Parameters.Add(param);

            param = new FbParameter("@error_description", FbDbType.Binary, 80);
            StringLib str = new StringLib();
            // Description and trace are converted to byte arrays by StringLib.GetBytes before
            // binding, because their parameters are Binary, not text.
            Byte[] _id = str.GetBytes(description);
            param.Value = _id;
            command.Parameters.Add(param);

            param = new FbParameter("@error_trace", FbDbType.Binary, 80);
            Byte[] _id2 = str.GetBytes(error_trace);
            param.Value = _id2;
            command.Parameters.Add(param);

            param = new FbParameter("@error_date", FbDbType.TimeStamp);
            param.Value = error_date;
            command.Parameters.Add(param);
        }

        /// <summary>
        /// Запись в лог
        /// </summary>
        /// <param name="error_name">Имя ошибки</param>
        /// <param name="description">Описание ошибки</param>
        /// <param name="error_date"></param>
        public int Write(string error_level, string error_name, 
            string description, string error_trace, DateTime error_date)
        {
            FbCommand command = new FbCommand();

            // Настроим команду
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pr_New_Error";

            // Установим параметры
            SetParameters(command, error_level, error_name, description, error_trace, error_date);

            int ret_val = 0;
            try
            {
                // This is an unboxing cast, so the procedure must return a boxed int. A null
                // result throws NullReferenceException, and a value of another numeric type throws
                // InvalidCastException.
                ret_val = (int)ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its stack intact, so callers see
                // exactly the failure from the execution.
                throw;
            }
            return ret_val;
        }

        /// <summary>
        /// Очистка лога
        /// </summary>
        /// <returns></returns>
        public long ClearLog()
        {
            FbCommand command = new FbCommand();

            // Настроим команду
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "pr_Clear_ErrorLog";

            long ret_val = 0;
            try
            {
                // Unboxing needs a boxed long exactly; if the procedure returns an int, this
                // throws InvalidCastException.
                ret_val = (long)ExecuteReturnObject(command, CommandType.StoredProcedure);
            }
            catch (Exception)
            {
                throw;
            }

            return ret_val;
        }
    }

    /// <summary>
    /// Уровни ошибок
    /// </summary>
    public enum Error_Level
    {
        /// <summary>
        /// With no explicit values the members number 0 to 3 in order, from Info to Exception.
        /// </summary>
        Info,
        Debug,
        Error,
        Exception
    };
}
