/*
 * Runs Firebird commands for the data-access subclasses. Each method opens the shared static
 * DBConnection, attaches it to the caller's FbCommand, sets the command type, runs the command and
 * calls Disconnect in a finally block, so the connection is closed after every call whether it
 * succeeded or not. Failures are logged through the class's ErrorHandler and then rethrown
 * unchanged, so callers still see the exception. Results come back as a scalar, a filled
 * DataTable, an affected-row count, a flat ArrayList of values, or lists of TreeItem, TableItem or
 * TreeTempItem filled through DBValue.GetData. Only the update runner and the flat-array runner
 * open an explicit transaction.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Data;
using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;

namespace DBLibrary
{
	
	public class AbstractDAL
	{
		/// <summary>
		/// Private and static, so one logger serves every call made through these runners; a
		/// subclass cannot reach it and keeps its own.
		/// </summary>
		private static ErrorHandler _error = new ErrorHandler();
		
		public AbstractDAL(){}
		
		/// <summary>
		/// Метод вызова из базы данных хранимой процедуры возвращающей скалярную переменную
		/// </summary>
		/// <param name="command"> объект типа FbCommand</param>
		/// <param name="command_type">переменная типа CommandType определяющая тип выполняемой команды</param>
		/// <returns>первое поле первой записи результата запроса либо null</returns>
		protected object ExecuteReturnObject(FbCommand command, CommandType command_type)
		{
			object result = null;
			// The connection check sits outside the try, so a failed Connect throws before
			// anything is logged and before Disconnect runs.
			if (DBConnection.Connect())
				command.Connection = DBConnection.Connection;
			else
				throw new Exception("Connection can't be set");
			command.CommandType = command_type;
			try
			{
				// ExecuteScalar yields the first column of the first row, null when the result set
				// is empty, or DBNull when that field is null.
				result = command.ExecuteScalar();
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				// Runs on success and on rethrow alike, so no connection stays open between calls;
				// the scalar is already held in result.
				DBConnection.Disconnect();
			}
			return result;
		}
		
		protected DataTable ExecuteReturnTable(FbCommand command, CommandType command_type)
		{
			if (DBConnection.Connect())
				command.Connection = DBConnection.Connection;
			else
				throw new Exception("Connection can't be set");
			DataTable table = new DataTable();
			command.CommandType = command_type;
			try
			{
				// The adapter fills the table from the already-open connection, so every row is
				// copied into memory before the finally block disconnects.
				FbDataAdapter adapter = new FbDataAdapter(command);
				adapter.Fill(table);
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				DBConnection.Disconnect();
			}
			return table;
		}

		/// <summary>
		/// выполняет запросы возвращающие кол-во измененных(updated разных вариантов update, insert, delete) записей 
		/// и не возвращающие выборку
		/// </summary>
		protected void ExecuteReturnVoid(FbCommand command, out int number_of_affected_rows, CommandType command_type)
		{
			if (!DBConnection.Connect())
				throw new Exception("Connection can't be set");
			// Starts at 0 and is copied into the out parameter in the finally block, so the out
			// value is assigned on every path and is 0 when the command throws.
			int return_value = 0;
			FbTransaction transaction = null;
			command.CommandType = command_type;

			try
			{
				// The statement runs inside its own transaction and is committed only after
				// ExecuteNonQuery returns; on an exception it is rolled back before logging and
				// rethrowing.
				transaction = DBConnection.Connection.BeginTransaction();
				command.Connection = DBConnection.Connection;
				command.Transaction = transaction;
				return_value = command.ExecuteNonQuery();
				transaction.Commit();
			}
			catch (Exception error)
			{

				transaction.Rollback();
				_error.LogWrite(error, DateTime.Now);
				throw;

			}
			finally
			{
				number_of_affected_rows = return_value;
				DBConnection.Disconnect();
			}
			
		}


		protected ArrayList ExecuteReturnArray(FbCommand command, CommandType command_type)
		{
			if (!DBConnection.Connect())
				throw new Exception("Connection can't be set");
			FbTransaction transaction = null;
			FbDataReader reader;
			ArrayList result = new ArrayList();
			
			command.CommandType = command_type;

			try
			{
				// A read-only NoWait transaction, so the read reports a lock conflict at once
				// instead of waiting for it to clear; it is committed after all rows are read.
				transaction = DBConnection.Connection.BeginTransaction(new FbTransactionOptions { TransactionBehavior = FbTransactionBehavior.NoWait | FbTransactionBehavior.Read });
				command.Connection = DBConnection.Connection;
				command.Transaction = transaction;
				reader = command.ExecuteReader();
				// Every field of every row is appended in row-major order, so two rows of (guid,
				// text) give [g1, t1, g2, t2]; callers must know the column count to regroup the
				// values.
				while (reader.Read())
				{
					for (int i=0; i<reader.FieldCount; ++i)
						result.Add(reader.GetValue(i));
				}
				transaction.Commit();
			}
			catch (Exception error)
			{
				transaction.Rollback();
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				DBConnection.Disconnect();
			}
			return result;
		}

		protected ArrayList ExecuteReturnTreeItem(FbCommand command, CommandType command_type)
		{
			if (!DBConnection.Connect())
				throw new Exception("Connection can't be set");
			FbTransaction transaction = null;
			FbDataReader reader;
			ArrayList result = new ArrayList();
			
			command.CommandType = command_type;
			
			try
			{
				// The transaction variable is still null here, so the command runs with no
				// explicit transaction.
				command.Connection = DBConnection.Connection;
				command.Transaction = transaction;
				reader = command.ExecuteReader();
				while (reader.Read())
				{
					// One TreeItem per row, in reader order: column 0 fills ItemTag.ItemGuid and
					// column 1 fills ItemText.
					TreeItem item=new TreeItem(); 
					DBValue.GetData(reader.GetValue(0), ref item.ItemTag.ItemGuid);
					DBValue.GetData(reader.GetValue(1), ref item.ItemText);
					result.Add(item);
				}
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				DBConnection.Disconnect();
			}
			return result;
		}


		protected ArrayList ExecuteReturnTableItem(FbCommand command, CommandType command_type)
		{
			if (!DBConnection.Connect())
				throw new Exception("Connection can't be set");
			FbTransaction transaction = null;
			FbDataReader reader = null;
			ArrayList result = new ArrayList();
			
			command.CommandType = command_type;
			
			try
			{
				command.Connection = DBConnection.Connection;
				command.Transaction = transaction;
				reader = command.ExecuteReader();
				while (reader.Read())
				{
					// Expects three columns per row: guid, number and text, in that order.
					TableItem item=new TableItem(); 
					DBValue.GetData(reader.GetValue(0), ref item.ItemGuid);
					DBValue.GetData(reader.GetValue(1), ref item.ItemNumber);
					DBValue.GetData(reader.GetValue(2), ref item.ItemText);
					result.Add(item);
				}
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				// The reader is closed only if ExecuteReader got as far as assigning it, and it is
				// closed before the connection is released.
				if (reader != null)
					reader.Close();
				DBConnection.Disconnect();
			}
			return result;
		}

		protected ArrayList ExecuteReturnDoubleTreeItem(FbCommand command, CommandType command_type)
		{
			if (!DBConnection.Connect())
				throw new Exception("Connection can't be set");
			FbTransaction transaction = null;
			FbDataReader reader;
			ArrayList result = new ArrayList();
			
			command.CommandType = command_type;
			
			try
			{
				command.Connection = DBConnection.Connection;
				command.Transaction = transaction;
				reader = command.ExecuteReader();
				while (reader.Read())
				{
					// Each row yields a pair: columns 0–1 fill the first TreeItem and columns 2–3
					// the second, so the list holds two-element arrays.
					TreeItem[] doubleItem = new TreeItem[2];

					DBValue.GetData(reader.GetValue(0), ref doubleItem[0].ItemTag.ItemGuid);
					DBValue.GetData(reader.GetValue(1), ref doubleItem[0].ItemText);
					DBValue.GetData(reader.GetValue(2), ref doubleItem[1].ItemTag.ItemGuid);
					DBValue.GetData(reader.GetValue(3), ref doubleItem[1].ItemText);
					result.Add(doubleItem);
				}
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				DBConnection.Disconnect();
			}
			return result;
		}

		protected TreeItem ExecuteReturnSignleTreeItem(FbCommand command, CommandType command_type)
		{
			if (!DBConnection.Connect())
				throw new Exception("Connection can't be set");
			FbTransaction transaction = null;
			FbDataReader reader;
			TreeItem item=new TreeItem(); 

			command.CommandType = command_type;

			try
			{
				command.Connection = DBConnection.Connection;
				command.Transaction = transaction;
				reader = command.ExecuteReader();
				// Each row overwrites the same item, so the last row wins; with zero rows the
				// freshly constructed TreeItem is returned.
				while (reader.Read())
				{
					DBValue.GetData(reader.GetValue(0), ref item.ItemTag.ItemGuid);
					DBValue.GetData(reader.GetValue(1), ref item.ItemText);
				}
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				DBConnection.Disconnect();
			}
			return item;
		}
		
		/// <summary>
		/// Static, unlike the other runners, so it can be called without an instance; each row maps
		/// tag guid, type tag name and text into a TreeTempItem.
		/// </summary>
		protected static ArrayList ExecuteReturnFullTreeItem(FbCommand command, CommandType command_type)
		{
			if (!DBConnection.Connect())
				throw new Exception("Connection can't be set");
			FbTransaction transaction = null;
			FbDataReader reader;
			ArrayList result = new ArrayList();

			command.CommandType = command_type;

			try
			{
				command.Connection = DBConnection.Connection;
				command.Transaction = transaction;
				reader = command.ExecuteReader();
				while (reader.Read())
				{
					TreeTempItem item=new TreeTempItem(); 
					DBValue.GetData(reader.GetValue(0), ref item.ItemTagGuid);
					DBValue.GetData(reader.GetValue(1), ref item.TypeTagName);
					DBValue.GetData(reader.GetValue(2), ref item.ItemText);
					result.Add(item);
				}
			}
			catch (Exception error)
			{
				_error.LogWrite(error, DateTime.Now);
				throw;
			}
			finally
			{
				DBConnection.Disconnect();
			}
			return result;
		}


	}//class AbstractDAL
}//namespace DBLibrary
