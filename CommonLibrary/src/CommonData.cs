/*
 * Builds small in-memory lookup tables of units, compass directions, hours and minutes, each meant
 * to be bound as a list of choices. Every Fill method creates a new DataTable, defines its columns
 * from the public name constants in a fixed order, and adds hard-coded rows whose values are
 * matched to the columns by position. Most tables pair a short code with an English and a Russian
 * label, while the hour and minute tables pair an int with a text label. Nothing is cached or
 * shared between calls, so each caller gets its own table and may change it freely. Several
 * constants hold the same column name, which is harmless because each table uses only its own set.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CommonLibrary
{
    /// <summary>
    /// Таблицы, содержащие наборы данных для Combobox'ов
    /// </summary>
    public class CommonData
    {
        #region Имена колонок таблиц

        /// <summary>
        /// "Unit"
        /// International unit system 
        /// </summary>
        public const string unit_column = "Unit";
        /// <summary>
        /// "Unit_name_eng"
        /// </summary>
        public const string unit_column_name_eng = "Unit_name_eng";
        /// <summary>
        /// "Unit_name_rus"
        /// </summary>
        public const string unit_column_name_rus = "Unit_name_rus";

        /// <summary>
        /// "Unit"
        /// International unit system 
        /// </summary>
        public const string size_column = "Unit";
        /// <summary>
        /// "size_name_eng"
        /// </summary>
        public const string size_column_name_eng = "size_name_eng";
        /// <summary>
        /// "size_name_rus"
        /// </summary>
        public const string size_column_name_rus = "size_name_rus";

        /// <summary>
        /// "Unit"
        /// Country frames units
        /// </summary>
        public const string world_column = "Unit";
        /// <summary>
        /// "world_name_eng"
        /// </summary>
        public const string world_column_name_eng = "world_name_eng";
        /// <summary>
        /// "world_name_rus"
        /// </summary>
        public const string world_column_name_rus = "world_name_rus";

        /// <summary>
        /// "AreaUnit"
        /// Area units
        /// </summary>
        public const string area_unit_column = "AreaUnit";
        /// <summary>
        /// "AreaUnit_name_eng"
        /// </summary>
        public const string area_unit_column_name_eng = "AreaUnit_name_eng";
        /// <summary>
        /// "AreaUnit_name_rus"
        /// </summary>
        public const string area_unit_column_name_rus = "AreaUnit_name_rus";

        /// <summary>
        /// "WeightUnit"
        /// Weight units
        /// </summary>
        public const string weight_unit_column = "WeightUnit";
        /// <summary>
        /// "WeightUnit_name_eng"
        /// </summary>
        public const string weight_unit_column_name_eng = "WeightUnit_name_eng";
        /// <summary>
        /// "WeightUnit_name_rus"
        /// </summary>
        public const string weight_unit_column_name_rus = "WeightUnit_name_rus";

        /// <summary>
        /// "Temperature"
        /// </summary>
        public const string temp_unit_column = "Temperature";
        /// <summary>
        /// Temp_unit
        /// </summary>
        public const string temp_unit_column_name = "Temp_unit";

        /// <summary>
        /// "Temperature"
        /// </summary>
        public const string speed_unit_column = "Temperature";
        /// <summary>
        /// Speed_unit_eng
        /// </summary>
        public const string speed_unit_column_name_eng = "Speed_unit_eng";
        /// <summary>
        /// Speed_unit_rus
        /// </summary>
        public const string speed_unit_column_name_rus = "Speed_unit_rus";
        /// <summary>
        /// Hours
        /// </summary>
        public const string hours_column = "hours";
        /// <summary>
        /// hours_unit
        /// </summary>
        public const string hours_column_name = "hours_unit";
        /// <summary>
        /// Minutes
        /// </summary>
        public const string mins_column = "mins";
        /// <summary>
        /// mins_unit
        /// </summary>
        public const string mins_column_name = "mins_unit";
        #endregion

        /// <summary>
        /// Заполнить таблицу единиц измерений
        /// </summary>
        /// <returns>Таблица единиц измерений</returns>
        public static DataTable FillIntervalUnits()
        {
            // The table has no name, primary key or unique constraint, so nothing stops two rows
            // from sharing a code; the uniqueness of "M", "K" and so on rests only on the literal
            // rows below.
            DataTable unit_table = new DataTable();
            // The order of these three columns decides how every object[] below is read: first the
            // short code, then the English label, then the Russian label.
            unit_table.Columns.AddRange(new DataColumn[]{new DataColumn(unit_column, typeof(string)),
                                                       new DataColumn(unit_column_name_eng, typeof(string)),
                                                       new DataColumn(unit_column_name_rus, typeof(string))});
            // Rows.Add with an object[] assigns values by position. A row with fewer values leaves
            // the later columns as DBNull, and a row with more values than columns throws.
            unit_table.Rows.Add(new object[] { "M", "Metres", "Метры" });
            unit_table.Rows.Add(new object[] { "K", "Kilometres", "Километры" });
            unit_table.Rows.Add(new object[] { "F", "Foots", "Футы" });
            unit_table.Rows.Add(new object[] { "Y", "Yards", "Ярды" });
            unit_table.Rows.Add(new object[] { "L", "Miles", "Мили" });
            // The last row holds empty strings in all three columns. This gives any list bound to
            // the table a blank last choice whose code is the empty string rather than null.
            unit_table.Rows.Add(new object[] { "", "", "" });
            return unit_table;
        }

        /// <summary>
        /// Заполнить таблицу размеров
        /// </summary>
        /// <returns>Таблица размеров</returns>
        public static DataTable FillSizesUnits()
        {
            // Same layout as FillIntervalUnits. The code column is named by size_column, whose
            // value equals unit_column, so code that reads the code column by name works on either
            // table.
            DataTable unit_table = new DataTable();
            unit_table.Columns.AddRange(new DataColumn[]{new DataColumn(size_column, typeof(string)),
                                                       new DataColumn(size_column_name_eng, typeof(string)),
                                                       new DataColumn(size_column_name_rus, typeof(string))});
            // Codes only have meaning inside their own table. "M" means metres here as in the
            // interval table, while "C" and "I" appear only here.
            unit_table.Rows.Add(new object[] { "C", "Centimeter", "Сантиметры" });
            unit_table.Rows.Add(new object[] { "M", "Metres", "Метры" });
            unit_table.Rows.Add(new object[] { "I", "Inches", "Дюймы" });
            unit_table.Rows.Add(new object[] { "F", "Foots", "Футы" });
            unit_table.Rows.Add(new object[] { "Y", "Yards", "Ярды" });
            // Blank row at the end, as in the other three-column unit tables.
            unit_table.Rows.Add(new object[] { "", "", "" });
            return unit_table;
        }

        /// <summary>
        /// Заполнить таблицу координат земного шара
        /// </summary>
        /// <returns>Таблица координат </returns>
        public static DataTable FillWorldParts()
        {
            // world_column also holds "Unit", so this table exposes its code under the same column
            // name as the unit and size tables, even though it lists directions.
            DataTable world_table = new DataTable();
            world_table.Columns.AddRange(new DataColumn[]{new DataColumn(world_column, typeof(string)),
                                                       new DataColumn(world_column_name_eng, typeof(string)),
                                                       new DataColumn(world_column_name_rus, typeof(string))});
            // The four main directions use one-letter codes and the diagonals use two, e.g. "SW"
            // for South-west. A bound list shows the rows in this order.
            world_table.Rows.Add(new object[] { "S", "South", "Южное" });
            world_table.Rows.Add(new object[] { "N", "North", "Северное" });
            world_table.Rows.Add(new object[] { "W", "West", "Западное" });
            world_table.Rows.Add(new object[] { "E", "East", "Восточное" });
            world_table.Rows.Add(new object[] { "SW", "South-west", "Юго-западное" });
            world_table.Rows.Add(new object[] { "SE", "South-east", "Юго-восточное" });
            world_table.Rows.Add(new object[] { "NW", "North-west", "Северо-западное" });
            world_table.Rows.Add(new object[] { "NE", "North-east", "Северо-восточное" });
            // Empty-code row added last, so a blank selection is available.
            world_table.Rows.Add(new object[] { "", "", "" });
            return world_table;
        }

        /// <summary>
        /// Заполнить таблицу единиц измерения площади
        /// </summary>
        /// <returns>Таблица единиц измерения</returns>
        public static DataTable FillAreaUnits()
        {
            // Area codes reuse letters with other meanings, e.g. "M" is square metres here but
            // metres in FillIntervalUnits. A code is therefore only meaningful together with the
            // table it came from.
            DataTable area_unit_table = new DataTable();
            area_unit_table.Columns.AddRange(new DataColumn[]{new DataColumn(area_unit_column, typeof(string)),
                                                       new DataColumn(area_unit_column_name_eng, typeof(string)),
                                                       new DataColumn(area_unit_column_name_rus, typeof(string))});
            area_unit_table.Rows.Add(new object[] { "M", "Square metres", "Квадратные метры" });
            area_unit_table.Rows.Add(new object[] { "K", "Square kilometres", "Квадратные километры" });
            area_unit_table.Rows.Add(new object[] { "A", "Acre", "Акры" });
            area_unit_table.Rows.Add(new object[] { "H", "Hectares", "Гектары" });
            // Trailing blank row, matching the other unit tables.
            area_unit_table.Rows.Add(new object[] { "", "", "" });
            return area_unit_table;
        }

        /// <summary>
        /// Заполнить таблицу единиц измерения веса
        /// </summary>
        /// <returns>Таблица единиц измерения</returns>
        public static DataTable FillWeightUnits()
        {
            // In this weight table "K" is kilograms, while in FillIntervalUnits the same letter is
            // kilometres.
            DataTable weight_unit_table = new DataTable();
            weight_unit_table.Columns.AddRange(new DataColumn[]{new DataColumn(weight_unit_column, typeof(string)),
                                                       new DataColumn(weight_unit_column_name_eng, typeof(string)),
                                                       new DataColumn(weight_unit_column_name_rus, typeof(string))});
            weight_unit_table.Rows.Add(new object[] { "O", "Ounces", "Унции" });
            weight_unit_table.Rows.Add(new object[] { "P", "Pounds", "Фунты" });
            weight_unit_table.Rows.Add(new object[] { "G", "Grams", "Граммы" });
            weight_unit_table.Rows.Add(new object[] { "K", "Kilograms", "Килограммы" });
            // Blank last row, as in the length, size, direction and area tables.
            weight_unit_table.Rows.Add(new object[] { "", "", "" });
            return weight_unit_table;
        }

        /// <summary>
        /// Заполнить таблицу единиц измерения температуры
        /// </summary>
        /// <returns>Таблица единиц измерения</returns>
        public static DataTable FillTemperatureUnits()
        {
            // Only two columns here: the code and a single label column used for both languages.
            DataTable temperature_unit_table = new DataTable();
            temperature_unit_table.Columns.AddRange(new DataColumn[]{new DataColumn(temp_unit_column, typeof(string)),
                                                       new DataColumn(temp_unit_column_name, typeof(string))});
            // Unlike the tables above, the temperature and speed tables get no blank row, so every
            // row carries a real code.
            temperature_unit_table.Rows.Add(new object[] { "C", "C°" });
            temperature_unit_table.Rows.Add(new object[] { "F", "F°" });
            return temperature_unit_table;
        }

        /// <summary>
        /// Заполнить таблицу единиц измерения скорости
        /// </summary>
        /// <returns>Таблица единиц измерения</returns>
        public static DataTable FillSpeedUnits()
        {
            DataTable speed_unit_table = new DataTable();
            // The code column is named by speed_unit_column, whose value is "Temperature", the
            // same name as the code column of FillTemperatureUnits.
            speed_unit_table.Columns.AddRange(new DataColumn[]{new DataColumn(speed_unit_column, typeof(string)),
                                                       new DataColumn(speed_unit_column_name_eng, typeof(string)),
                                                       new DataColumn(speed_unit_column_name_rus, typeof(string))});
            // Speed codes are two letters, e.g. "KH" for kilometres per hour.
            speed_unit_table.Rows.Add(new object[] { "MS", "Metre / Second", "Метры / сек" });
            speed_unit_table.Rows.Add(new object[] { "KH", "Kilometre / Hour", "Километры / час" });
            speed_unit_table.Rows.Add(new object[] { "MH", "Mile / Hour", "Миль / час" });
            speed_unit_table.Rows.Add(new object[] { "KN", "Knot", "Узлы" });
            return speed_unit_table;
        }

        /// <summary>
        /// Заполнить таблицу часов
        /// </summary>
        /// <returns>Таблица часов</returns>
        public static DataTable FillHours()
        {
            // The first column is typed int, so the hour 0 to 23 can be compared or stored
            // directly. The second column holds the text shown to the user.
            DataTable hours_table = new DataTable();
            hours_table.Columns.AddRange(new DataColumn[]{new DataColumn(hours_column, typeof(int)),
                                                       new DataColumn(hours_column_name, typeof(string))});
            // arr only holds each label briefly before it goes into the row; the table is the only
            // result.
            string[] arr = new string[24];
            // Only the time of day of this fixed value is used. It starts at midnight, so pass i
            // formats hour i.
            System.DateTime d = new DateTime(2000,1,1,0,0,0);
            for (int i = 0; i < 24; i++)
            {
                // The "t" standard format gives the current culture's short time pattern, so hour
                // 13 appears as "13:00" under a Russian culture and "1:00 PM" under US English.
                // The labels depend on the culture active when the method runs.
                arr[i] = d.ToString("t", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat);
                hours_table.Rows.Add(new object[]{i,
                    arr[i]});
                // Advancing one hour per pass keeps the label in step with i. After the 24th pass
                // the value reaches the next midnight, which is never written.
                d = d.AddHours(1);
            }
            return hours_table;
        }

        /// <summary>
        /// Заполнить таблицу минут
        /// </summary>
        /// <returns>Таблица минут</returns>
        public static DataTable FillMinutes()
        {
            // Same two-column layout as FillHours: an int minute and its text label.
            DataTable mins_table = new DataTable();
            mins_table.Columns.AddRange(new DataColumn[]{new DataColumn(mins_column, typeof(int)),
                                                       new DataColumn(mins_column_name, typeof(string))});
            string[] arr = new string[60];
            // Rows for minutes 0 through 59, in ascending order.
            for (int i = 0; i < 60; i++)
            {
                // The custom format "0#" pads to at least two digits, e.g. 5 becomes "05" and 42
                // stays "42". Unlike the hour labels, this does not depend on the culture.
                arr[i] = String.Format("{0:0#}", i);
                mins_table.Rows.Add(new object[]{i,
                    arr[i]});
            }
            return mins_table;
        }
    }
}
