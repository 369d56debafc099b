using System;

namespace FieldDiaryData
{
	#region Дневник наблюдений в целом

	/// <summary>
	/// Содержит информацию о дневнике наблюдений
	/// </summary>
	public class Diary
	{
		#region Constructors

		/// <summary>
		/// A new diary gets a fresh guid, so saving it creates a separate record. GetByGuid later
		/// overwrites this guid with the requested one.
		/// </summary>
		public Diary()
		{
			_guid = Guid.NewGuid();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Сохраняет дневник наблюдений. Если дневника не существует, создает новый.
		/// Возвращает IsSuccessfull
		/// </summary>
		/// <returns>Возвращает IsSuccessfull</returns>
		public bool Save()
		{
			bool b = false;
			try
			{
				b = _dal.SaveDiary(_guid, _name, _notes, _creation_date);
			}
			catch(Exception ex)
			{
				throw;
			}
			return b;
		}
		
		/// <summary>
		/// Возвращает дневник наблюдений по его guid.
		/// Если по данному guid ничего не найдено, возвращает пустой дневник (CreationDate = DateTime.Today)
		/// </summary>
		/// <param name="DiaryGuid">Guid дневника</param>
		/// <returns>Найденный по данному guid дневник, если запись не найдена - пустой дневник.</returns>
		public static Diary GetByGuid(Guid DiaryGuid)
		{
			// Locking on the type object makes every GetByGuid call in the process run one at a
			// time.
			lock (typeof(Diary))
			{
				Diary d = new Diary();
				string my_name = "";
				byte[] my_notes = new byte[0];
				
				try
				{
					DBLibrary.DiaryDAL dal = new DBLibrary.DiaryDAL();
					// The out arguments replace the defaults the constructor set. The returned
					// count plays no part in what this method returns, so the fields are whatever
					// the DAL writes to them.
					int res = dal.GetByGuid(DiaryGuid, out d._name, out d._notes, out d._creation_date);
				}
				catch(Exception ex)
				{
					throw;
				}

				// The guid is set after the read so the result keeps the requested guid rather
				// than the constructor's new one. Saving the result therefore targets the same
				// record.
				d._guid = DiaryGuid;
				return d;
			}
		}

		/// <summary>
		/// Удаляет дневник из базы.
		/// Возвращает IsSuccessfull.
		/// </summary>
		/// <returns>Возвращает IsSuccessfull</returns>
		public bool Delete()
		{
			int res = 0;
			try
			{
				res = _dal.DeleteDiary(_guid);
			}
			catch(Exception ex)
			{
				throw;
			}
			// Success means exactly one row was removed. No match (0) or several rows both give
			// false.
			return (res == 1);
		}

		/// <summary>
		/// Удаляет дневник по его Guid-у.
		/// </summary>
		/// <param name="diary_guid">Guid дневника</param>
		/// <returns>Возвращает IsSuccessfull.</returns>
		public static bool Delete(Guid diary_guid)
		{
			int res = 0;
			try
			{
				res = _dal.DeleteDiary(diary_guid);
			}
			catch(Exception ex)
			{
				throw;
			}
			return (res == 1);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Guid этого дневника
		/// <para>
		/// [get] Возвращает guid дневника.
		/// </para>
		/// </summary>
		public Guid DiaryGuid
		{
			get
			{
				return _guid;
			}
		}
		
		/// <summary>
		/// Наименование (создается пользователем для легкой идентификации этого дневника)
		/// <para>
		/// [get] Возвращает наименование дневника.
		/// </para>
		/// <para>
		/// [set] Присваивает полю Name значение value.
		/// </para>
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		/// <summary>
		/// Наименование (создается пользователем для легкой идентификации этого дневника)
		/// <para>
		/// [get] Возвращает наименование дневника.
		/// </para>
		/// <para>
		/// [set] Присваивает полю Name значение value.
		/// </para>
		/// </summary>
		public string DiaryName
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Произвольные заметки по этому дневнику (в формате RTF)
		/// <para>
		/// [get] Возвращает заметки по дневнику.
		/// </para>
		/// <para>
		/// [set] Присваивает полю Notes значение value.
		/// </para>
		/// </summary>
		public byte[] Notes
		{
			get
			{
				return _notes;
			}
			set
			{
				_notes = value;
			}
		}

		/// <summary>
		/// Дата создания дневника
		/// <para>
		/// [get] Возвращает Diary.Creation_Date.
		/// </para>
		/// <para>
		/// [set] Присваивает полю Creation_Date значение value.
		/// </para>
		/// </summary>
		public DateTime CreationDate
		{
			get
			{
				return _creation_date;
			}
			set
			{
				_creation_date = value;
			}
		}

		#endregion

		#region Private fields

		/// <summary>
		/// One DAL instance is shared by every Diary and by all the static methods.
		/// </summary>
		private static DBLibrary.DiaryDAL _dal = new DBLibrary.DiaryDAL();

		private Guid _guid;
		private string _name = "";
		private byte[] _notes = new byte[0];
		/// <summary>
		/// A diary that was never loaded has today's date, without a time, as its creation date.
		/// </summary>
		private DateTime _creation_date = DateTime.Today;

		#endregion

		#region Статические методы общего назначения

		/// <summary>
		/// Возвращает ArrayList видимых дневников (дневников, которые не помечены ContentDiary.WhenDelete)
		/// </summary>
		public static System.Collections.ArrayList GetAllVisibleDiaries()
		{
			System.Collections.ArrayList ent = null;
			
			ent = Diary._dal.GetAllVisibleDiaries();

			return ent;
		}

		/// <summary>
		/// Получение всех записей в дневнике
		/// </summary>
		/// <param name="diary_guid">Guid дневника</param>
		/// <returns>ArrayList полных записей по этому дневнику (содержиться в таблице view_entries).</returns>
		public static System.Collections.ArrayList GetFullEntriesByFiary(System.Guid diary_guid)
		{
			return Diary._dal.GetAllEntriesByDiary(diary_guid);
		}

		#endregion

		#region Методы для работы с бэкапом

		/// <summary>
		/// Проверяет текущую БД на необходимость создания бэкапа.
		/// Если необходимо - вызывает FormBackup для выполнения бэкапа.
		/// </summary>
		public static void CheckBackup()
		{
			// Грузим настройки, если нужно
			if (!CommonLibrary.Settings.IsLoaded)
				CommonLibrary.Settings.LoadSettings();

			// With the backup mode set to UserWants, no date check and no dialog happen at all.
			if (CommonLibrary.Settings.Doc.UserBackupMode != CommonLibrary.BackupMode.UserWants)
			{
				try // будем парсить NextDate
				{
					System.DateTime NextDate = System.DateTime.Parse(CommonLibrary.Settings.Doc.NextDate);
					// The dialog opens once the stored date is reached or has passed.
					if(NextDate == DateTime.Today || NextDate < DateTime.Today)
					{
						DBLibrary.FormBackup fb = new DBLibrary.FormBackup();
						fb.ShowDialog();
					}
				}
				catch (Exception ex)
				{
					// An unparsable NextDate is replaced by a date three months from today and no
					// dialog is shown this time. For example, a check on the 10th of one month
					// moves the next date to the 10th three months later.
					CommonLibrary.Settings.Doc.NextDate = System.DateTime.Today.AddMonths(3).ToShortDateString();
				}
			}
		}

		/// <summary>
		/// Выполняет тенью копии текущей БД - вдруг прекратит работать!
		/// </summary>
		public static void ShadowBackup()
		{
			// Грузим настройки, если нужно
			if (!CommonLibrary.Settings.IsLoaded)
				CommonLibrary.Settings.LoadSettings();

			// A shadow copy is made only when the counter has dropped below 1. The counter is then
			// reset to 100 and persisted at once, so the next copy waits until it falls below 1
			// again.
			if (CommonLibrary.Settings.Doc.ShadowBackupInterval < 1)
			{
				DBLibrary.Backup.ShadowBackup();
				CommonLibrary.Settings.Doc.ShadowBackupInterval = 100;
				CommonLibrary.Settings.SaveSettings();
			}
		}

        /// <summary>
        /// Выполняет бэкап (без проверки, текущей датой)
        /// </summary>
        /// <returns>Успех / неудача</returns>
        public static bool DoBackup()
        {
            DBLibrary.FormBackup fb = new DBLibrary.FormBackup();
            fb.ShowDialog();
            // Result is read only after the modal dialog has closed.
            return fb.Result;
        }

        /// <summary>
        /// Показывает диалог Сервиса восстановления из бэкапа
        /// </summary>
        /// <returns>Успех / неудача</returns>
        public static bool DoRestore()
        {
            DBLibrary.FormRestore fr = new DBLibrary.FormRestore();
            fr.ShowDialog();
            return fr.Result;
        }

		#endregion
	}

	#endregion
}
