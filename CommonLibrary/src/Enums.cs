using System;

namespace CommonLibrary
{
    /// <summary>
    /// Действие после двойного нажатия по файлу в списке файлов
    /// </summary>
    public enum DoubleClickAction
    {
        /// <summary>
        /// Открыть окно со сведениями о файле
        /// </summary>
        OpenFileInfo,
        /// <summary>
        /// Открыть файл программой по умолчанию
        /// </summary>
        OpenWithDefaultProgram
    }

    /// <summary>
    /// Режим создания резервной копии
    /// </summary>
    public enum BackupMode
    {
        /// <summary>
        /// По расписанию
        /// </summary>
        Schedule,
        /// <summary>
        /// Когда захочет пользователь
        /// </summary>
        UserWants
    }

    /// <summary>
    /// Единицы измерения интервала резервного копирования
    /// </summary>
    public enum PeriodUnits
    {
        Days,
        Weeks,
        Months
    }

    /// <summary>
    /// Порядок сортировки списка файлов
    /// </summary>
    public enum SortBy
    {
        /// <summary>
        /// Порядок не задан
        /// </summary>
        NotSet,
        FileName,
        Size,
        Type,
        AttachDate,
        CreationDate
    }
}
