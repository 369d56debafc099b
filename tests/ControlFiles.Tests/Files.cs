/*
 * Test helpers that put the file-list control on a shown 500 x 300 form and drive it as a user
 * would. Show loads the list for an owner guid. List, Select, Press and Menu reach the control's
 * own list view, toolbar handler and menu items by their field names. Attach queues answers for
 * the file dialog and the details dialog before pressing the add button, so the press finds both
 * already answered. Folder makes a fresh temp folder holding two small files to attach.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ControlFiles;
using FieldDiary.Tests;
using Xunit;

namespace ControlFiles.Tests
{
    /// <summary>The file list on a shown form, and what a user does with it.</summary>
    static class Files
    {
        public static Control_Files Show(Guid owner)
        {
            Form host = new Form();
            host.ClientSize = new Size(500, 300);
            Control_Files files = new Control_Files();
            files.Dock = DockStyle.Fill;
            host.Controls.Add(files);
            host.Show();
            // The form is shown before the list is loaded, so the control is on screen when it
            // fills, as a user would see it open.
            files.LoadData(owner);
            return files;
        }

        public static ListView List(Control_Files files)
        {
            return Ui.Field<ListView>(files, "list_Files");
        }

        /// <summary>Clicks a toolbar button.</summary>
        public static void Press(Control_Files files, string button)
        {
            // Calls the control's toolbar handler directly, with event arguments naming the button
            // found by its field name, instead of clicking on screen.
            Ui.Call(files, "tb_FileList_ButtonClick", null, new ToolBarButtonClickEventArgs(Ui.Field<ToolBarButton>(files, button)));
        }

        /// <summary>Clicks a menu item.</summary>
        public static void Menu(Control_Files files, string item)
        {
            Ui.Field<MenuItem>(files, item).PerformClick();
        }

        public static void Select(Control_Files files, int index)
        {
            List(files).Items[index].Selected = true;
        }

        /// <summary>Attaches the file through the toolbar and the details dialog.</summary>
        public static void Attach(Control_Files files, string path, bool onlyPath)
        {
            // Both answers are arranged before the press, because the press opens the file dialog
            // and then the details dialog.
            Ui.AnswerFileDialog(path);
            Ui.Answer("FormFileInfo", delegate(Form f)
            {
                if (onlyPath)
                    Ui.Field<RadioButton>(f, "rad_Path").PerformClick();
                // The message answer is set before Save is pressed because saving shows a message
                // box.
                Ui.AnswerMessage(DialogResult.OK);
                Ui.Field<Button>(f, "btn_Save").PerformClick();
                Ui.Field<Button>(f, "btn_Close").PerformClick();
            });
            Press(files, "btn_AddFile");
        }

        /// <summary>A new folder with a 40 x 30 picture and a text file of 3 bytes.</summary>
        public static string Folder()
        {
            // A new guid in the folder name keeps each call's folder apart from those of earlier
            // calls and runs.
            string dir = Path.Combine(Path.GetTempPath(), "files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (Bitmap b = new Bitmap(40, 30))
                b.Save(Path.Combine(dir, "photo.png"), ImageFormat.Png);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "abc");
            return dir;
        }
    }
}
