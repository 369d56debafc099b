/*
 * Reads and stores, for each class name, a WinForms list view display mode and a sort order.
 * GetListViewState queries tbl_ObjectStates and parses the two stored strings back into enums.
 * SaveListViewState sends the enum names as strings to a stored procedure. The two methods agree
 * through those names: whatever ToString writes, Enum.Parse must read back. Both methods log
 * failures through ErrorHandler and return defaults instead of throwing.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Collections;

namespace DBLibrary
{
    public class StateDAL : AbstractDAL
    {
        private static ErrorHandler _error = new ErrorHandler();

        public StateDAL()
        {
        }

        /// <summary>
        /// Функция возвращает состояние отображения окна для представления класса class_name.
        /// </summary>
        /// <param name="class_name">Класс</param>
        /// <returns>View</returns>
        public View GetListViewState(string class_name, out SortBy sort_by)
        {
            FbCommand command = new FbCommand();

            // Настроим команду
            command.CommandType = CommandType.Text;
            command.CommandText = "select object_state, object_sort_type from tbl_ObjectStates where class_name = @class_name";

            // Определим параметры CommandText
            FbParameter param = new FbParameter("@class_name", FbDbType.VarChar, 100);
            param.Value = class_name;
            command.Parameters.Add(param);

            string state = "";
            string sorttype = "";
            // These are the defaults returned when no row is found, when the result has the wrong
            // shape, or when an error occurs.
            View ret_val = View.SmallIcon;
            sort_by = SortBy.NotSet;

            ArrayList arr = new ArrayList();
            try
            {
                /* Результатом выполнения команды является массив 
                 * значений [object_state, object_sort_type] */
                arr = ExecuteReturnArray(command, CommandType.Text);

                // Only a result of exactly two values is used; any other count leaves both strings
                // empty, so the defaults stand.
                if (arr.Count == 2)
                {
                    // If a value is not a string, this cast throws, and the catch below returns
                    // the defaults.
                    state = (string)arr[0];
                    sorttype = (string)arr[1];
                }

                // Enum.Parse throws on an unknown name. If the state fails to parse, sort_by stays
                // NotSet; if only the sort type fails, the parsed view is still returned.
                if (state != null && state != "")
                    ret_val = (View)Enum.Parse(typeof(View), state);

                if (sorttype != null && sorttype != "")
                    sort_by = (SortBy)Enum.Parse(typeof(SortBy), sorttype);
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, and the method returns whatever was set
                // before the failure.
                _error.LogWrite(e, DateTime.Now);
            }

            // Вернем результат
            return ret_val;
        }

        /// <summary>
        /// Функция записывает состояние отображения state и тип сортировки sort_by
        /// для запрошенного класса class_name.
        /// </summary>
        /// <param name="class_name">Класс</param>
        /// <param name="state">Состояние</param>
        /// <returns></returns>
        public bool SaveListViewState(string class_name, View state, SortBy sort_by)
        {
            FbCommand command = new FbCommand();

            // Настроим команду
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "PR_SAVE_OBJECT_STATE";

            // Определим параметры CommandText
            FbParameter param = new FbParameter("@class_name", FbDbType.VarChar, 100);
            param.Value = class_name;
            command.Parameters.Add(param);

            param = new FbParameter("@state", FbDbType.VarChar, 100);
            // ToString gives the enum member name, for example "Details" for View.Details, which
            // is the form GetListViewState parses back.
            param.Value = (state).ToString();
            command.Parameters.Add(param);

            param = new FbParameter("@sort_type", FbDbType.VarChar, 100);
            param.Value = (sort_by).ToString();
            command.Parameters.Add(param);

            int ret_val = 0;

            try
            {
                /* Результатом выполнения команды является 1 - если запись 
                 * сохранена успешно, или 0 - если возникла ошибка  */
                DBValue.GetData(ExecuteReturnObject(command, command.CommandType), ref ret_val);
            }
            catch (Exception e)
            {
                _error.LogWrite(e, DateTime.Now);
            }

            // Only a result of exactly 1 counts as success; an exception leaves ret_val at 0, so
            // the method returns false.
            return (ret_val == 1);
        }
    }
}
