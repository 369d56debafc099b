/*
 * Passes each log entry to ErrorHandlerDAL.Write as a level name, an entry name, a text, a stack
 * trace and a date, and returns the integer that Write yields; ClearLog returns the count given by
 * ErrorHandlerDAL.ClearLog.
 */
using System;

namespace DBLibrary
{
	public class ErrorHandler
	{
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
			int reval=0;
			// Plain text entries are logged at Info level with a fixed name, no stack trace and
			// the current time.
			reval=ErrorDAL.Write(Error_Level.Info.ToString(), "Text message", description, null, DateTime.Now);
			return reval;
		}

		public int LogWrite(Error_Level error_level, string error_name, string description, string error_trace, DateTime error_date)
		{
			int reval = 0;
			reval = ErrorDAL.Write(error_level.ToString(), error_name, description, error_trace, error_date);
			return reval;
		}

		public int LogWrite(Exception ex, DateTime exception_date)
		{
			int reval = 0;
			// The runtime type name becomes the entry name; a FormatException is logged under
			// System.FormatException.
			reval = ErrorDAL.Write(Error_Level.Exception.ToString(), ex.GetType().ToString(), ex.Message, ex.StackTrace ,exception_date);
			return reval;			
		}

		public long ClearLog()
		{
			long reval = 0;
			reval = ErrorDAL.ClearLog();
			return reval;
		}
	}
}
