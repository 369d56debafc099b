/*
 * Keeps a single process-wide Firebird connection in static fields and builds its connection
 * string lazily from fixed values plus the loaded settings. Connect reuses that one connection
 * object, opening it only when it is closed, and counts its calls in num. Disconnect closes the
 * same object. The connection string is cached after its first build, so settings changes made
 * later do not affect it.
 */
using System;
using System.Data;

using FirebirdSql.Data.FirebirdClient;
using CommonLibrary;
using System.Data.Common;
using Microsoft.Win32;

namespace DBLibrary
{
    public class DBConnection
    {
        // Содержит строку соединения с СУБД
        private static string _connectionString = "";

        private static FbConnection _connection = null;

        public static FbConnection Connection
        {
            get { return DBConnection._connection; }
            set { DBConnection._connection = value; }
        }

        /// <summary>
        /// Содержит строку соединения с СУБД. 
        /// Формируется при первом обращении.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // The string is built only once; later reads return the cached value, so
                // Settings.Doc.ver is consulted only on the first access.
                if (_connectionString == null || _connectionString == "")
                {
                    FbConnectionStringBuilder builder = new FbConnectionStringBuilder();

                    builder.DataSource = "localhost";
                    builder.Database = "FiDi";
                    builder.UserID = "SYSDBA";
                    builder.Password = "<DB_PASSWORD>";
                    builder.Dialect = 3;
                    builder.Port = 3050;
                    builder.Charset = "WIN1251";
                    // Без пула: Close отключает от базы (нужно для восстановления), а ClearPool
                    // провайдера 10.x, вызванный не из пула потоков, под Mono зависает.
                    builder.Pooling = false;


                    // Settings are loaded on demand here because the server type below depends on
                    // them.
                    if (!Settings.IsLoaded)
                        Settings.LoadSettings();

                    // Only the exact value "debug" selects the Default server type; any other
                    // value selects the embedded engine.
                    if (Settings.Doc.ver == "debug")
                        builder.ServerType = FbServerType.Default;
                    else
                        builder.ServerType = FbServerType.Embedded;

                    _connectionString = builder.ToString();
                }

                return _connectionString;
            }
        }

        private static ErrorHandler _error = new ErrorHandler();
        public static int num = 0;

        public DBConnection()
        {
        }
        
        /// <summary>
        /// Соединиться с СУБД
        /// </summary>
        /// <returns>True - в случае успеха, False - в случае неудачи</returns>
        public static bool Connect()
        {
            bool ret_val = false;

            try
            {
                // The connection object is created once and then reused by every later Connect
                // call.
                if (_connection == null)
                    _connection = new FbConnection();

                // Only a closed connection is reopened; in any other non-open state it is left
                // untouched, and the method returns false without throwing.
                if (_connection.State == ConnectionState.Closed)
                {
                    _connection.ConnectionString = ConnectionString;
                    _connection.Open();
                }
                if (_connection.State == ConnectionState.Open)
                    ret_val = true;

                // Incremented on every call that does not throw, including calls that found the
                // connection already open; Disconnect never decrements it.
                DBConnection.num++;
            }
            catch (Exception e)
            {
                // The original exception is replaced by a plain Exception carrying its message and
                // the call count, so the original type and stack trace are not passed on.
                throw new Exception(e.Message + " Connections count = " + DBConnection.num);
            }

            return ret_val;
        }

        /// <summary>
        /// Найти запущенный серверный процесс
        /// </summary>
        private bool FindRunningFBSerber()
        {
            RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"\SYSTEM\ControlSet001\Services\FirebirdServerDefaultInstance");

            string path = "";
            if (regKey != null)
                path = (string)regKey.GetValue("ImagePath");

            return false;
        }

        /// <summary>
        /// Отключиться от СУБД
        /// </summary>
        /// <returns>True - в случае успеха, False - в случае неудачи</returns>
        public static bool Disconnect()
        {
            bool ret_val = false;
            // With pooling disabled, Close ends the server session instead of returning the
            // connection to a pool.
            _connection.Close();

            if (_connection.State == ConnectionState.Closed)
                ret_val = true;

            return ret_val;
        }
    }
}
