/*
 * Reads a value taken from a database row, given as object, into a typed variable through one
 * GetData overload per target type. Each overload turns DBNull.Value into a fixed default for its
 * type and otherwise casts the object, returning true. If the cast throws, the exception is
 * caught, the same default is stored and false is returned. The casts are unboxing conversions, so
 * the boxed value must already be exactly the target type: a boxed int passed to the long overload
 * fails rather than widening. The return value separates a failed cast from success, but not a
 * DBNull from a genuine default value, since both return true.
 */
using System;

namespace CommonLibrary
{
    /// <summary>
    /// Для парсинга значений данных
    /// </summary>
    public class DBValue
    {
        /// <summary>
        /// Сформировать массив байт
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref byte[] data)
        {
            // The try turns a type mismatch into a false result instead of an exception for the
            // caller.
            try
            {
                // The comparison is by reference against the single DBNull instance. A C# null is
                // not DBNull and goes on to the cast.
                if (obj == DBNull.Value)
                    data = null;
                else
                    data = (byte[])obj;
                // In this reference-type overload, a null obj casts to a null array and still
                // returns true, the same outcome as DBNull.
                return true;
            }
            catch (Exception)
            {
                // Reached when obj is some other type, e.g. a string. data is reset so that no
                // earlier value survives.
                data = null;
                return false;
            }
        }
        /// <summary>
        /// Сформировать byte
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref byte data)
        {
            try
            {
                // Value-type overloads such as this one treat a C# null differently from DBNull.
                // Unboxing null throws, so the result is 0 and false, while DBNull gives 0 and
                // true.
                if (obj == DBNull.Value)
                    data = 0;
                else
                    data = (byte)obj;
                return true;
            }
            catch (Exception)
            {
                // Example: a boxed short passed here fails the unboxing to byte, so data becomes 0
                // and the method returns false.
                data = 0;
                return false;
            }
        }
        /// <summary>
        /// Сформировать short
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref short data)
        {
            try
            {
                if (obj == DBNull.Value)
                    data = 0;
                else
                    data = (short)obj;
                return true;
            }
            catch (Exception)
            {
                data = 0;
                return false;
            }
        }
        /// <summary>
        /// Сформировать int
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref int data)
        {
            try
            {
                if (obj == DBNull.Value)
                    data = 0;
                else
                    data = (int)obj;
                return true;
            }
            catch (Exception)
            {
                // A boxed long or short also lands here, even when its value fits in an int,
                // giving 0 and false.
                data = 0;
                return false;
            }
        }
        /// <summary>
        /// Сформировать long
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref long data)
        {
            try
            {
                if (obj == DBNull.Value)
                    data = 0;
                else
                    data = (long)obj;
                return true;
            }
            catch (Exception)
            {
                // Same rule as the int overload: only a boxed long unboxes here.
                data = 0;
                return false;
            }
        }
        /// <summary>
        /// Сформировать float
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref float data)
        {
            try
            {
                if (obj == DBNull.Value)
                    data = 0;
                else
                    data = (float)obj;
                return true;
            }
            catch (Exception)
            {
                // A boxed double is not accepted; only a boxed float unboxes to float.
                data = 0;
                return false;
            }
        }
        /// <summary>
        /// Сформировать double
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref double data)
        {
            try
            {
                if (obj == DBNull.Value)
                    data = 0;
                else
                    data = (double)obj;
                return true;
            }
            catch (Exception)
            {
                // A boxed float or decimal fails here and yields 0 with false.
                data = 0;
                return false;
            }
        }
        /// <summary>
        /// Сформировать char
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref char data)
        {
            try
            {
                // The DBNull default is the digit character '0', not the null character, so a
                // stored '0' and a DBNull give the same data and the same true result.
                if (obj == DBNull.Value)
                    data = '0';
                else
                    data = (char)obj;
                return true;
            }
            catch (Exception)
            {
                // The same '0' default is used when the cast fails.
                data = '0';
                return false;
            }
        }
        /// <summary>
        /// Сформировать string
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref string data)
        {
            try
            {
                // DBNull becomes an empty string, but a C# null obj casts to null and returns
                // true, so callers can still receive null.
                if (obj == DBNull.Value)
                    data = "";
                else
                    data = (string)obj;
                return true;
            }
            catch (Exception)
            {
                // e.g. a boxed number fails the string cast; no ToString conversion is tried.
                data = "";
                return false;
            }
        }
        /// <summary>
        /// Сформировать DateTime
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref DateTime data)
        {
            try
            {
                // DateTime.MinValue is used for DBNull and for a failed cast alike.
                if (obj == DBNull.Value)
                    data = DateTime.MinValue;
                else
                    data = (DateTime)obj;
                return true;
            }
            catch (Exception)
            {
                data = DateTime.MinValue;
                return false;
            }
        }
        /// <summary>
        /// Сформировать bool
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref bool data)
        {
            try
            {
                // DBNull gives false. A boxed int 0 or 1 fails the cast instead of converting.
                if (obj == DBNull.Value)
                    data = false;
                else
                    data = (bool)obj;
                return true;
            }
            catch (Exception)
            {
                data = false;
                return false;
            }
        }
        /// <summary>
        /// Сформировать Guid (хранится в базе как текст)
        /// </summary>
        /// <param name="obj">Исходные данные</param>
        /// <param name="data">Результат</param>
        /// <returns>Операция успешна?</returns>
        public static bool GetData(object obj, ref Guid data)
        {
            try
            {
                // Unlike the other overloads, this one parses text: the object's ToString result
                // goes to the Guid constructor, so both a stored string and a boxed Guid work.
                if (obj == DBNull.Value)
                    data = Guid.Empty;
                else
                    data = new Guid(obj.ToString());
                return true;
            }
            catch (Exception)
            {
                // Malformed text throws FormatException and a null obj throws on ToString. Both
                // cases end here with Guid.Empty and false.
                data = Guid.Empty;
                return false;
            }
        }
    }
}
