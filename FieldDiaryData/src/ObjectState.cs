/*
 * Static pass-through to one shared StateDAL that loads and saves a list view's display mode and
 * sort order, keyed by a class-name string.
 */
using System.Windows.Forms;
using DBLibrary;
using CommonLibrary;

namespace FieldDiaryData
{
    public class ObjectState
    {
        /// <summary>
        /// Created once, on first use of the class.
        /// </summary>
        private static StateDAL dal = new StateDAL();
        public static View GetListViewState(string ClassName, out SortBy SortType)
        {
            return dal.GetListViewState(ClassName, out SortType);
        }

        public static void SaveListViewState(string ClassName, View ViewState, CommonLibrary.SortBy SortType)
        {
            dal.SaveListViewState(ClassName, ViewState, SortType);
        }

    }
}
