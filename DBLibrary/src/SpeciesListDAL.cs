using System;
using System.Data;
using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;

namespace DBLibrary
{
	/// <summary>
	/// Списки видов: латинское и обычное название. Имена таблицы и полей передает вызывающая форма,
	/// они входят в текст SQL.
	/// </summary>
	public class SpeciesListDAL : AbstractDAL
	{
		public SpeciesListDAL() : base()
		{
		}

		private static ErrorHandler _error = new ErrorHandler();

		/// <summary>
		/// Список, упорядоченный по латинскому названию, с именем "species_table". null при ошибке.
		/// </summary>
		public DataTable GetList(string TableName, string LatinField, string CommonField)
		{
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "select " + LatinField + ", " + CommonField + " from " + TableName + " order by " + LatinField;
			DataTable result = null;
			try
			{
				result = this.ExecuteReturnTable(command, CommandType.Text);
				result.TableName = "species_table";
			}
			catch (Exception exc)
			{
				_error.LogWrite(exc, DateTime.Now);
			}
			return result;
		}

		/// <summary>
		/// Добавляет вид (OldLatin == null) или изменяет вид с латинским названием OldLatin.
		/// false, если такое латинское название уже есть или запись не сохранена.
		/// </summary>
		public bool SaveItem(string TableName, string LatinField, string CommonField, string Latin, string Common, string OldLatin)
		{
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "select count(*) from " + TableName + " where " + LatinField + " = @latin";

			command.Parameters.Add(new FbParameter("@latin", FbDbType.VarChar)).Value = Latin;

			bool ok = false;
			try
			{
				long count = 0;
				// Переименование в то же название - не повтор
				if (OldLatin == null || OldLatin != Latin)
					DBValue.GetData(this.ExecuteReturnObject(command, CommandType.Text), ref count);
				if (count != 0)
				{
					ShowMessage.SimpleWarning(LocalManager.GetString("ItemYetExists"));
					return false;
				}

				command = new FbCommand();
				if (OldLatin == null)
					command.CommandText = "insert into " + TableName + "(" + LatinField + ", " + CommonField + ") values (@latin, @common)";
				else
					command.CommandText = "update " + TableName + " set " + LatinField + " = @latin, " + CommonField + " = @common where " + LatinField + " = @old_latin";
				command.Parameters.Add(new FbParameter("@latin", FbDbType.VarChar)).Value = Latin;
				command.Parameters.Add(new FbParameter("@common", FbDbType.VarChar)).Value = Common;
				if (OldLatin != null)
					command.Parameters.Add(new FbParameter("@old_latin", FbDbType.VarChar)).Value = OldLatin;

				int records_affected = 0;
				this.ExecuteReturnVoid(command, out records_affected, CommandType.Text);
				ok = records_affected == 1;
			}
			catch (Exception exc)
			{
				_error.LogWrite(exc, DateTime.Now);
			}
			return ok;
		}

		/// <summary>
		/// Удаляет вид по латинскому названию. true, если запись удалена.
		/// </summary>
		public bool DeleteItem(string TableName, string LatinField, string CommonField, string Latin)
		{
			FbCommand command = new FbCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = "delete from " + TableName + " where " + LatinField + " = @latin";

			FbParameter parameter = new FbParameter("@latin", FbDbType.VarChar);
			parameter.Value = Latin;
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
			return records_affected > 0;
		}
	}
}
