/*
 * Writes log records through an ErrorHandlerDAL owned by each instance. Each overload reduces its
 * input to a level name, title, description, trace and date before calling Write. ClearLog empties
 * the store through the same object, and data-layer results are returned unchanged.
 */
using System;
using DBLibrary;

namespace FieldDiaryData
{
    public class ErrorHandler
    {
        //ErrorHandler - Обработка ошибок.    
        public Error_Level ErrorLevel;
        public string ErrorName;
        public string ErrorDescription;
        public string ErrorStackTrace;
        public DateTime ErrorDate;
        private ErrorHandlerDAL ErrorDAL = new ErrorHandlerDAL();

        public ErrorHandler()
        {
        }

        public int LogWrite(string description)
        {
            int RET = 0;
            // Plain text messages get Info level, a fixed title, no stack trace and the current
            // local time.
            RET = ErrorDAL.Write(Error_Level.Info.ToString(), "Text message", description, null, DateTime.Now);
            return RET;
        }

        public int LogWrite(Error_Level error_level, string error_name, string description, string error_trace, DateTime error_date)
        {
            int RET = 0;
            RET = ErrorDAL.Write(error_level.ToString(), error_name, description, error_trace, error_date);
            return RET;
        }

        public int LogWrite(Exception ex, DateTime exception_date)
        {
            int RET = 0;
            // Exceptions use their runtime type name as title; the caller supplies the time.
            RET = ErrorDAL.Write(Error_Level.Exception.ToString(), ex.GetType().ToString(), ex.Message, ex.StackTrace, exception_date);
            return RET;
        }

        public long ClearLog()
        {
            long RET = 0;
            RET = ErrorDAL.ClearLog();
            return RET;
        }
    }

    public enum Error_Level
    {
        /// <summary>
        /// Written as the member name via ToString, so renaming a member changes stored values.
        /// </summary>
        Info, Debug, Error, Exception
    }

}
