/*
 * Wraps a FolderBrowserDialog so a caller can show it and then read the chosen folder from
 * DirectoryPath. DirectoryPath starts empty, and it keeps its previous value whenever the dialog
 * ends with anything other than OK.
 */
using System;
using System.Windows.Forms;

namespace CommonLibrary
{
    /// <summary>
    /// Выбор каталога
    /// </summary>
    public class FolderBrowser
    {
        private string directory_path = "";

        /// <summary>
        /// Выбранный каталог
        /// </summary>
        public string DirectoryPath
        {
            get
            {
                return directory_path;
            }
        }

        public DialogResult ShowDialog()
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.OK)
                directory_path = dlg.SelectedPath;
            dlg.Dispose();
            return res;
        }
    }
}
