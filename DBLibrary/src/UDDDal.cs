using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;

namespace DBLibrary.DAL
{
	/// <summary>
	/// Доступ к данным пользовательских полей (UDD): описания полей класса (tbl_UDD_Fields),
	/// значения полей объектов (tbl_UDD_Values), заголовки классов (tbl_UDD_Titles).
	/// </summary>
	public class UDDDal : AbstractDAL
	{
		public UDDDal()
		{
		}

		private static ErrorHandler _error = new ErrorHandler();

		private static void AddParameter(FbCommand command, string name, FbDbType type, object value)
		{
			FbParameter param = new FbParameter(name, type);
			param.Value = value;
			command.Parameters.Add(param);
		}

		/// <summary>
		/// Выполняет хранимую процедуру, возвращает её RESULT (0 при ошибке)
		/// </summary>
		private int Execute(FbCommand command)
		{
			int result = 0;
			try
			{
				result = (int) ExecuteReturnObject(command, CommandType.StoredProcedure);
			}
			catch (Exception ex)
			{
				_error.LogWrite(ex, DateTime.Now);
			}
			return result;
		}

		/// <summary>
		/// Сохранить описание поля (новое или изменённое)
		/// </summary>
		public bool SaveUDDMeta(Guid field_guid, string owner_class_name, int field_number, string field_name, string field_type, byte[] parameters_info)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "PR_SAVE_UDD_META";
			AddParameter(command, "@field_guid", FbDbType.VarChar, field_guid.ToString());
			AddParameter(command, "@owner_class_name", FbDbType.VarChar, owner_class_name);
			AddParameter(command, "@field_number", FbDbType.Integer, field_number);
			AddParameter(command, "@field_name", FbDbType.VarChar, field_name);
			AddParameter(command, "@field_type", FbDbType.VarChar, field_type);
			AddParameter(command, "@parameters_info", FbDbType.Binary, parameters_info);
			return Execute(command) == 1;
		}

		/// <summary>
		/// Сохранить значение поля объекта
		/// </summary>
		public bool SaveUDDData(Guid owner_guid, Guid field_guid, string field_value, byte[] advanced_value)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "PR_SAVE_UDD_DATA";
			AddParameter(command, "@owner_guid", FbDbType.VarChar, owner_guid.ToString());
			AddParameter(command, "@field_guid", FbDbType.VarChar, field_guid.ToString());
			AddParameter(command, "@field_value", FbDbType.VarChar, field_value);
			AddParameter(command, "@advanced_value", FbDbType.Binary, advanced_value);
			return Execute(command) == 1;
		}

		/// <summary>
		/// Сохранить запись о файле поля (файл лежит в каталоге dir_name рядом с программой)
		/// </summary>
		public bool SaveUDDFileInfo(Guid owner_guid, Guid file_guid, string file_name, string dir_name)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "PR_SAVE_UDD_FILE_INFO";
			// Владелец не записывается: файл поля не входит в список файлов объекта
			AddParameter(command, "@file_guid", FbDbType.VarChar, file_guid.ToString());
			AddParameter(command, "@file_name", FbDbType.VarChar, file_name);
			AddParameter(command, "@dir_name", FbDbType.VarChar, dir_name);
			return Execute(command) == 1;
		}

		/// <summary>
		/// Удалить значение файлового поля объекта
		/// </summary>
		public bool DeleteFileFromUdd(Guid owner_guid, Guid field_guid)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "delete from tbl_UDD_Values where owner_guid = @owner_guid and field_guid = @field_guid";
			AddParameter(command, "@owner_guid", FbDbType.VarChar, owner_guid.ToString());
			AddParameter(command, "@field_guid", FbDbType.VarChar, field_guid.ToString());

			int result = 0;
			try
			{
				ExecuteReturnVoid(command, out result, CommandType.Text);
			}
			catch (Exception ex)
			{
				_error.LogWrite(ex, DateTime.Now);
			}
			return result == 1;
		}

		/// <summary>
		/// Все поля класса по порядку со значениями объекта (DBNull, если значения нет). null при ошибке.
		/// </summary>
		public DataTable GetFullData(string owner_class_name, Guid owner_guid)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "PR_GET_UDD_FULL_DATA";
			AddParameter(command, "@owner_class_name", FbDbType.VarChar, owner_class_name);
			AddParameter(command, "@owner_guid", FbDbType.VarChar, owner_guid.ToString());

			DataTable table = null;
			try
			{
				table = ExecuteReturnTable(command, CommandType.StoredProcedure);
			}
			catch (Exception ex)
			{
				_error.LogWrite(ex, DateTime.Now);
			}
			return table;
		}

		/// <summary>
		/// Заголовок UDD класса ("" если не задан)
		/// </summary>
		public string GetUDDTitleByClass(string owner_class_name)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "select udd_title from tbl_UDD_Titles where owner_class_name = @owner_class_name";
			AddParameter(command, "@owner_class_name", FbDbType.VarChar, owner_class_name);

			string title = "";
			try
			{
				object result = ExecuteReturnObject(command, CommandType.Text);
				if (result != null)
					DBValue.GetData(result, ref title);
			}
			catch (Exception ex)
			{
				_error.LogWrite(ex, DateTime.Now);
			}
			return title;
		}

		/// <summary>
		/// Записать заголовок UDD класса: 1 при успехе
		/// </summary>
		public int SetUDDTitleByClass(string owner_class_name, string udd_title)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "PR_SAVE_UDD_TITLE";
			AddParameter(command, "@owner_class_name", FbDbType.VarChar, owner_class_name);
			AddParameter(command, "@udd_title", FbDbType.VarChar, udd_title);
			return Execute(command);
		}

		/// <summary>
		/// Описания полей класса по порядку, таблица "Metadata". null при ошибке.
		/// </summary>
		public DataTable GetMetaByClass(string owner_class_name)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "select * from tbl_UDD_Fields where owner_class_name = @owner_class_name order by field_number";
			AddParameter(command, "@owner_class_name", FbDbType.VarChar, owner_class_name);

			DataTable table = null;
			try
			{
				table = ExecuteReturnTable(command, CommandType.Text);
				table.TableName = "Metadata";
			}
			catch (Exception ex)
			{
				_error.LogWrite(ex, DateTime.Now);
			}
			return table;
		}

		/// <summary>
		/// Поменять поле местами с соседним: 'u' - вверх, 'd' - вниз
		/// </summary>
		public bool MoveField(string owner_class_name, int field_number, char direction)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "PR_MOVE_UDD_FIELD";
			AddParameter(command, "@owner_class_name", FbDbType.VarChar, owner_class_name);
			AddParameter(command, "@field_number", FbDbType.Integer, field_number);
			AddParameter(command, "@direction_char", FbDbType.Char, direction);
			return Execute(command) == 1;
		}

		/// <summary>
		/// Удалить поле класса с его значениями и перенумеровать следующие поля
		/// </summary>
		public bool DeleteRecordFromListTable(string owner_class_name, int field_number)
		{
			FbCommand command = new FbCommand();
			command.CommandText = "PR_DELETE_UDD_FIELD";
			AddParameter(command, "@owner_class_name", FbDbType.VarChar, owner_class_name);
			AddParameter(command, "@field_number", FbDbType.Integer, field_number);
			return Execute(command) == 1;
		}
	}
}
