using System;

namespace UserDDControl
{
    public partial class FileTypeControl
    {
        /// <summary>
        /// Инициализирует параметр и сохраненные данные: имя файла и Guid его копии.
        /// </summary>
        private void Init(string val, byte[] val_advanced, object param)
        {
            parameter = (FileType)param;
            if (val != null)
                file_name = val;
            // Guid копии файла хранится 16 байтами (см. UserValue)
            if (val_advanced != null && val_advanced.Length == 16)
                file_guid = new Guid(val_advanced);
        }
    }
}
