using System;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace CommonLibrary
{
    /// <summary>
    /// Строки программы на языке пользователя
    /// </summary>
    public class LocalManager
    {
        private static ResourceManager strings = new ResourceManager("CommonLibrary.Strings", typeof(LocalManager).Assembly);
        private static CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Язык интерфейса
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get
            {
                return culture;
            }
        }

        /// <summary>
        /// Строка по ключу
        /// </summary>
        public static string GetString(string key)
        {
            return strings.GetString(key, culture);
        }
    }
}
