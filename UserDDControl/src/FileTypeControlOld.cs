/*
 * Provides a form field for attaching a file: a browse button picks a file, a text box shows its
 * name, and a small button with an image sits beside it. CreateControl calls Init with the
 * incoming value and parameter, then builds the controls inside an EmptyControl. Picking a file
 * either keeps only the chosen path or copies the file under the application's Documents folder,
 * names the copy with a new GUID and records it through the data layer for the owner given to
 * InnerData. UserValue then returns the shown name and the GUID bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using DBLibrary;
using DBLibrary.DAL;

namespace UserDDControl
{
    public partial class FileTypeControlOld : IAbstractControl
    {
        private string default_dir;
        private string file_name;
        /// <summary>
        /// Set only when a file is copied; Guid.Empty means no stored copy, and UserValue then
        /// returns null bytes.
        /// </summary>
        private Guid file_guid;
        private Guid _owner_guid;
        private Guid _field_guid;
        private EmptyControl control;
        private FileType parameter = new FileType();
        private TextBox txt_Name;
        private ErrorHandler err = new ErrorHandler();
        private UDDDal dal = new UDDDal();

        public FileTypeControlOld()
        {
        }

        /// <summary>
        /// Создает элемент управления 
        /// </summary>
        public Control CreateControl(string label_text, int panel_width, 
            object param, string val, byte[] val_advanced)
        {
            Init(val, val_advanced, param);

            //Создаем родительский элемент, на который будет 
            //располагаться наше поле для ввода файлов
            control = new EmptyControl(label_text, panel_width);

            //Создаем кнопку выбора файла
            Button btn_File = new Button();
            btn_File.Size = new System.Drawing.Size(71, 23);
            btn_File.Location = control.EntryPoint;
            btn_File.Text = LocalManager.GetString("Overview");
            btn_File.Click += new EventHandler(btn_File_Click);
            control.AddControl(btn_File);

            txt_Name = new TextBox();
            // Second row: the text box sits 24 pixels below the browse button and is 288 pixels
            // wide.
            txt_Name.Location = new System.Drawing.Point(
                control.EntryPoint.X, control.EntryPoint.Y + 24);
            txt_Name.Text = val;
            txt_Name.Size = new System.Drawing.Size(288, 20);
            control.AddControl(txt_Name);

            Button btn_Open = new Button();
            // Placed just right of the 288-pixel text box, on the same row.
            btn_Open.Location = new System.Drawing.Point(
                control.EntryPoint.X + 288, control.EntryPoint.Y + 23);
            btn_Open.Size = new System.Drawing.Size(32, 23);

            System.Resources.ResourceManager rm =
            new System.Resources.ResourceManager
                ("UserDDControl.UDDResource",
                System.Reflection.Assembly.GetExecutingAssembly());

            btn_Open.Image = ((System.Drawing.Image)(rm.GetObject("btn_Open_Image")));
            btn_Open.Click += new EventHandler(btn_Open_Click);
            control.AddControl(btn_Open);

            // Both the group and the outer control grow by 50 pixels to make room for the second
            // row of controls.
            control.Group.Height += 50;
            control.Height += 50;
            return control;
        }

        /// <summary>
        /// Записывает в класс то значение, который ввел пользователь
        /// </summary>
        public void UserValue(out string val, out byte[] val_advanced)
        {
            val = file_name;
            // The GUID is returned only for a stored copy; when just a path is kept, the caller
            // gets the name alone.
            if (file_guid != Guid.Empty)
                val_advanced = file_guid.ToByteArray();
            else
                val_advanced = null;
        }

        /// <summary>
        /// Показывает имена файлов
        /// </summary>
        private void btn_File_Click(object sender, EventArgs e)
        {
            string file = "", file_dir = "", path_file = "";
            // The dialog starts in default_dir only when it is non-empty and exists; otherwise it
            // gets an empty starting path.
            if (default_dir != null && default_dir.Length > 0 && Directory.Exists(default_dir))
                path_file = default_dir;
            OpenImageFile dlg = new OpenImageFile(path_file);
            if (dlg.ShowDialog() == DialogResult.OK)
                file = dlg.SelectedPath;
            else return;

            // When only the path is kept, nothing is copied or recorded, and file_name takes
            // the picked path.
            if (!this.parameter.SaveOnlyPath)
            {
                //Если сохранять необходимо файл в базу, а не путь к нему
                //то проверяем, существует ли файл и не превышает ли он 2 ГБ
                FileStream fs = null;
                if (File.Exists(file))
                {
                    fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    long fs_length = fs.Length;
                    fs.Close();
                    //Максимальный размер файла
                    if (fs_length > 2147483647)
                    {
                        string msg = LocalManager.GetString("FileTooBig");
                        ShowMessage.Error(msg);
                        return;
                    }
                }
                else
                {
                    string msg = LocalManager.GetString("WrongFileName");
                    ShowMessage.Error(msg);
                    return;
                }

                //Копируем в текущую директорию файл
                FileInfo fi = new FileInfo(file);
                file_name = fi.Name;
                // This overwrites the local variable file with the name stored for the current
                // file_guid, so the existence check below tests the copy already on disk, not the
                // file just picked.
                dal.GetUDDFileInfo(file_guid, out file, out file_dir);
                string curr_dir = Application.StartupPath;

                if (File.Exists(curr_dir + "\\" + file_dir + "\\" + file))
                {
                    string msg = LocalManager.GetString("FileYetExists");
                    DialogResult dr = ShowMessage.Warning(msg,
                        MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2);
                    // Only Yes continues. By this point file_name already holds the new name, but
                    // the GUID, the copy and the text box stay unchanged.
                    if (dr == DialogResult.No || dr == DialogResult.Cancel)
                        return;
                }
                // A new GUID is made for each copy, so an earlier copy is not overwritten; the
                // copy is written as <StartupPath>\Documents\<guid>, without the original
                // extension.
                file_guid = Guid.NewGuid();
                string dir_name = "\\Documents\\";
                curr_dir = curr_dir + dir_name;
                if (!Directory.Exists(curr_dir))
                    Directory.CreateDirectory(curr_dir);
                curr_dir = curr_dir + file_guid.ToString();
                fi.CopyTo(curr_dir, true);
                // dir_name is passed to SaveFile as "\Documents\", with both slashes, so the
                // stored directory matches the folder the copy was written to.
                SaveFile(dir_name);
            }
            else
            {
                file_name = file;
            }
            //и отображаем на текстбоксе
            txt_Name.Text = file_name;
        }

        /// <summary>
        /// Сохранение в базе Guid и имени сохраненого файла
        /// </summary>
        /// <param name="dir_name"></param>
        private void SaveFile(string dir_name)
        {
            StringLib str = new StringLib();
            // The record links _owner_guid, set by InnerData, to the new file_guid and the
            // original file name. If InnerData has not been called, the owner is Guid.Empty.
            bool fl = dal.SaveUDDFileInfo(_owner_guid, file_guid, file_name, dir_name);
            string msg = "";
            if (fl)
            {
                msg = LocalManager.GetString("FileSaved");
                ShowMessage.Info(msg);
            }
            else
            {
                // The FieldNotSaved text is used as a format string with the file name as its
                // argument.
                msg = String.Format(LocalManager.GetString("FieldNotSaved"), file_name);
                ShowMessage.Warning(msg);
            }
        }

        /// <summary>
        /// Передает Guid входящих данных
        /// </summary>
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
            this._owner_guid = owner_guid;
            this._field_guid = field_guid;
        }
    }
}
