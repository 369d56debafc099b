/*
 * Maintains simple numbered lookup lists, each a table with a number column and a text column
 * whose names the caller passes in. GetList and SaveItem splice those table and column names
 * straight into the SQL text and bind only item text as parameters, while DeleteItem hands the
 * names to the PR_DELETEFROM_LIST_TABLE procedure. Errors are logged through a shared static
 * ErrorHandler, and SaveItem also shows warnings and error messages to the user through
 * ShowMessage with LocalManager strings.
 */
using System;
using System.Data;
using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;

namespace DBLibrary
{
	public class ListDAL : AbstractDAL
	{

        public ListDAL() : base()
		{
		}

        /// <summary>
        /// Static, so one ErrorHandler serves every ListDAL instance.
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

        /// <summary>
        /// Returns the number and text columns sorted by number in a table named list_table, or
        /// null when the query throws.
        /// </summary>
        public DataTable GetList(string TableName, string NumberField, string ItemsField)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            
            // Parameters cannot stand for table or column names, so these are concatenated; for
            // example ("tbl_X", "num", "name") gives "select num, name from tbl_X order by num".
            command.CommandText = "select " + NumberField + ", " + ItemsField + " from " + TableName + " order by " + NumberField;
            DataTable result = null;
            try
            {
                result = this.ExecuteReturnTable(command, CommandType.Text);
                result.TableName = "list_table";
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            return result;
        }

        /// <summary>
        /// Adds a list item, or renames one when OldItem is given. Returns false when the new
        /// text already exists or the database call throws. A failed insert or update that throws
        /// nothing shows an error message but still returns true.
        /// </summary>
        public bool SaveItem(string TableName, string NumberField, string ItemsField, string ItemText, int Number, string OldItem)
        {
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.Text;
            // The first step looks the new text up; the same command object is then reused for the
            // insert or update.
            command.CommandText = "select " + NumberField + " from " + TableName + " where " + ItemsField + " = @item_text";

            FbParameter parameter = new FbParameter("@item_text", FbDbType.VarChar);
            parameter.Value = ItemText;
            command.Parameters.Add(parameter);

            int reaturned_number = 0;
            bool ok = true;
            try
            {
                DBValue.GetData(this.ExecuteReturnObject(command, CommandType.Text), ref reaturned_number);
                // Any nonzero number found for the text counts as a duplicate and blocks both
                // adding and renaming.
                if (reaturned_number != 0)
                {
                    ShowMessage.SimpleWarning(LocalManager.GetString("ItemYetExists"));
                    ok = false;
                }
                else
                    if (OldItem == null)
                    {
                        // The @item_text parameter bound for the lookup stays on the command, so
                        // it now supplies the new row's text, while Number is written into the SQL
                        // as a literal.
                        command.CommandText = "insert into " + TableName + "(" + NumberField + ", " + ItemsField + ") values (" +
                            Number.ToString() + ", " + "@item_text)";

                        int records_affected = 0;
                        this.ExecuteReturnVoid(command, out records_affected, command.CommandType);

                        if (records_affected == 0)
                            ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
                    }
                    else
                    {
                        // A rename matches the row by its old text, not by number, and sets both
                        // columns; for example OldItem "A", ItemText "B", Number 5 gives "update T
                        // set num = 5, name = @item_text where name = @old_item".
                        command.CommandText = "update " + TableName + " set " + NumberField + " = " + Number.ToString() + ", " +
                            ItemsField + " = @item_text where " + ItemsField + " = @old_item";

                        parameter = new FbParameter("@old_item", FbDbType.VarChar);
                        parameter.Value = OldItem;
                        command.Parameters.Add(parameter);

                        int records_affected = 0;
                        this.ExecuteReturnVoid(command, out records_affected, command.CommandType);

                        if (records_affected == 0)
                            ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
                    }
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
                // Unlike the duplicate case, a thrown exception is logged and also shown to the
                // user as an error.
                ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
                ok = false;
            }
            return ok;
        }



        /// <summary>
        /// Passes the table name, number column name and item number to PR_DELETEFROM_LIST_TABLE;
        /// the affected-row count is not checked, so true means only that no exception was thrown.
        /// </summary>
        public bool DeleteItem(string TableName, int ItemNumber, string NumberField)
        {
            bool result = false;
            FbCommand command = new FbCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "PR_DELETEFROM_LIST_TABLE";
            
            FbParameter parameter = new FbParameter("@table_name", FbDbType.VarChar, 100);
            parameter.Value = TableName;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@item_number", FbDbType.Integer);
            parameter.Value = ItemNumber;
            command.Parameters.Add(parameter);

            parameter = new FbParameter("@number_field", FbDbType.VarChar, 100);
            parameter.Value = NumberField;
            command.Parameters.Add(parameter);

            int records_affected = 0;
            try
            {
                this.ExecuteReturnVoid(command, out records_affected, CommandType.StoredProcedure);
                result = true;
            }
            catch (Exception exc)
            {
                _error.LogWrite(exc, DateTime.Now);
            }

            return result;
        }

    }
}
