using System;
using System.Text;

namespace CommonLibrary
{
    /// <summary>
    /// Преобразование строк в массив байт для хранения в BLOB и обратно
    /// </summary>
    public class StringLib
    {
        public byte[] GetBytes(string s)
        {
            if (s == null)
                return null;
            return Encoding.UTF8.GetBytes(s);
        }

        public string GetString(byte[] data)
        {
            if (data == null)
                return "";
            return Encoding.UTF8.GetString(data);
        }
    }
}
