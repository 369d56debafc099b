/*
 * Keeps program settings in one static XmlSettings object and moves it to and from the file
 * Settings.conf in the application's startup folder with XmlSerializer. LoadSettings must run
 * first. It always installs a default object, then replaces it from the file if the file exists
 * and deserializes, or writes the defaults out as a new file if it does not. SaveSettings
 * overwrites the file with the current object. Doc hands out that same object, so changes made
 * through it persist only after a save. Errors while reading or writing are caught and never reach
 * the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Reflection;

namespace CommonLibrary
{
    /// <summary>
    /// Программные настройки
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Документ, содержащий сохраняемые настройки
        /// </summary>
        private static XmlSettings doc_xml;

        /// <summary>
        /// Starts with a backslash because it is appended directly to Application.StartupPath,
        /// which has no trailing separator.
        /// </summary>
        private static string SettingsFile = @"\Settings.conf";
        /// <summary>
        /// Set to true by SetDefault and back to false after a successful save.
        /// </summary>
        private static bool new_file = false;

        /// <summary>
        /// Настройки загружены
        /// </summary>
        public static bool IsLoaded
        {
            get
            {
                // Becomes true as soon as LoadSettings runs, even when the file could not be read
                // and the defaults are in use.
                if (doc_xml == null)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Сохраняемые настойки
        /// </summary>
        public static XmlSettings Doc
        {
            get
            {
                // Returns the shared instance itself, or null before LoadSettings has run.
                return doc_xml;
            }
        }

        public static bool do_shoi = true;
        /// <summary>
        /// Загрузить настройки
        /// </summary>
        public static void LoadSettings()
        {
            String startup_path=System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);

            // Installed before reading, so a failed read still leaves a usable default object.
            doc_xml = new XmlSettings();

            String file_name= Application.StartupPath;
            file_name += SettingsFile;
            if (File.Exists(file_name))
            {
                TextReader reader = null;
                try
                {
                    reader = File.OpenText(file_name);
                    XmlSerializer serializer = new XmlSerializer(typeof(XmlSettings));
                    // If Deserialize throws, the assignment never happens and the default object
                    // from above remains. Elements missing from the file keep the field
                    // initializers of XmlSettings.
                    doc_xml = (XmlSettings)serializer.Deserialize(reader);
                }
                catch (Exception e)
                {
                    // The message is kept only in a local variable; nothing is reported.
                    String err = e.Message;
                }
                finally
                {
                    // Closing in finally releases the file whether or not reading succeeded.
                    if (reader != null)
                        reader.Close();
                }
            }
            else
                SetDefault();
        }

        /// <summary>
        /// Значения по умолчанию
        /// </summary>
        private static void SetDefault()
        {
            new_file = true;

            // The defaults are written at once, so the file exists after the first run.
            SaveSettings();
        }
        /// <summary>
        /// Сохранить настройки.
        /// </summary>
        public static bool SaveSettings()
        {
            bool ret = false;
            FileStream fStream = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(XmlSettings));
                FileMode mode = new FileMode();
                // FileMode.Create creates the file or truncates an existing one, so every save
                // replaces the whole file.
                mode = FileMode.Create;
                fStream = new System.IO.FileStream(Application.StartupPath + SettingsFile, mode);
                // XmlSerializer writes the public fields of XmlSettings, each as an element named
                // after the field.
                serializer.Serialize(fStream, doc_xml);
                new_file = false;
                // Set to true only when the file was opened and written without an exception.
                ret = true;
            }
            catch (Exception e)
            {
                // Any error, e.g. a read-only startup folder, makes SaveSettings return false.
                String err = e.Message;
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }
            return ret;
        }
    }

    /// <summary>
    /// Сохраняемые настройки
    /// </summary>
    [XmlRootAttribute("", Namespace = "", IsNullable = false)]
    public class XmlSettings
    {
        /// <summary>
        /// Действие после двойного нажатия по файлу в дереве файлов
        /// </summary>
        public DoubleClickAction FileDoubleClick = DoubleClickAction.OpenFileInfo;
        /// <summary>
        /// Режим создания резервной копии
        /// </summary>
        public BackupMode UserBackupMode = BackupMode.Schedule;
        /// <summary>
        /// Единицы измерения внутреннего интервала
        /// </summary>
        public PeriodUnits BackupPeriodUnits = PeriodUnits.Months;
        /// <summary>
        /// Значение интервала резервного копирования
        /// </summary>
        public int BackupPeriodValue = 1;
        /// <summary>
        /// Интервал обновления теневого каталога
        /// </summary>
        public int ShadowBackupInterval = 100;
        /// <summary>
        /// Имя пользователя, сделавшего запись
        /// </summary>
        public string UserName = "";
        /// <summary>
        /// Дата следующего резервного копирования
        /// </summary>
        public string NextDate = DateTime.Today.AddMonths(3).ToShortDateString();
        public int Mark = 97;
        /// <summary>
        /// XmlSerializer writes byte arrays as base64 text. These fields start empty rather than
        /// null.
        /// </summary>
        public byte[] kelt = new byte[0];
        public byte[] tip = new byte[0];
        public string ver = "release";

        // Links to the product's purchase page
        public string PurchaseUrlEn = "http://www.vendor.example/ProductBuy.aspx?Lang=en&prod=FiDi";
        public string PurchaseUrlRu = "http://www.vendor.example/ProductBuy.aspx?Lang=ru&prod=FiDi";

        /// <summary>
        /// Link to the product's site
        /// </summary>
        public string NordeNixUrlEn = "http://www.vendor.example/";
        public string NordeNixUrlRu = "http://www.vendor.example/?Lang=ru";
    }
}
