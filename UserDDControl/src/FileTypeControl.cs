/*
 * Lets a record field hold a file, either as a plain path to it or as a copy kept in a store
 * folder under the application directory and named by a fresh GUID. CreateControl runs Init and
 * lays out a name box that ignores typed characters, with Browse, Open, Remove and Save As buttons
 * and an open-after-save check box. Browse picks a file, copies it in copy mode and writes the
 * result to the database at once through Save, using the owner and field GUIDs that InnerData must
 * have set beforehand. file_name and file_guid are the shared state: UserValue returns them, and
 * Open, Remove and Save As use them to find the file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonLibrary;
using DBLibrary;
using DBLibrary.UDD;
using System.Threading;
using DBLibrary.DAL;

namespace UserDDControl
{
    /// <summary>
    /// Файловый тип.
    /// </summary>
    public partial class FileTypeControl : IAbstractControl
    {
        /// <summary>
        /// This store folder is relative to Application.StartupPath, and copies are kept in it
        /// under their GUID with no extension. Splitting it on '\' in Browse yields "",
        /// "Documents", "UDD", "" for directory creation.
        /// </summary>
        const string DirectoryName = "\\Documents\\UDD\\"; // Личная директория
        FileType parameter; // Параметр для инициализации
        /// <summary>
        /// Both GUIDs are set only by InnerData and serve as keys in Save and Remove; they stay
        /// Guid.Empty until InnerData runs.
        /// </summary>
        Guid _owner_guid; // Хозяйкин код
        Guid _field_guid; // Код поля
        //Control-Объекты
        private Button btn_Browse; // Кнопка выбора файла
        private Button btn_Open; // Кнопка открыть файл
        private Button btn_Remove; // Кнопка удалить файл
        private TextBox txt_FileName; // Поле для ввода и вывода имени файла
        private Label lab_Info; // Надпись информация в правой угладу нашего класса
        private Button btn_SaveAs; // Кнопка сохранить.
        private CheckBox check_OpenFile; // Открывать после сохранения.
        // Внутра
        private EmptyControl control = null;
        // Внутреннее хранение данных
        string file_name = "";
        /// <summary>
        /// This GUID names the stored copy and is returned as val_advanced; Browse changes it only
        /// in copy mode.
        /// </summary>
        Guid file_guid = Guid.Empty;

        #region DAL для сохранения в БД
        UDDDal dal = new UDDDal();
        UserFilesDAL uf_dal = new UserFilesDAL();
        // Оработка ошибок
        ErrorHandler err = new ErrorHandler();
        // Объект отвечает на вопрос, является ли запись сохранения начальным, иннцициализационным
        // делается это с целью, чтобы созданные файлы контролов при изменения пути к файлу в них
        // не переписывали файл в БД до тех пор, пока пользователь не сохранит запись в какой-
        // нибудь таблице
        bool inner_change = false;
        #endregion

        public FileTypeControl()
        {
            Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
        }

        public Control CreateControl(string label_text, int panel_width, object param, string val, byte[] val_advanced)
        {
            //Инициализировать параметры
            Init(val, val_advanced, param);
            // Создать а)панели
            control = new EmptyControl(label_text, panel_width);
            // 2. Составные объекты (компоненты)
            lab_Info = new Label();
            txt_FileName = new TextBox();
            txt_FileName.Text = file_name;
            txt_FileName.Size = new Size(288, 20);
            txt_FileName.Location = control.EntryPoint;
            // Every key press is swallowed, so typed characters never reach the box; the value
            // used elsewhere is file_name, not this text.
            txt_FileName.KeyPress += new KeyPressEventHandler(txt_FileName_KeyPress);
            control.AddControl(txt_FileName);

            btn_Browse = new Button();
            btn_Browse.Text = LocalManager.GetString("Browse");
            btn_Browse.Size = new Size(72, 23);
            // Browse sits 8 pixels right of the 288-pixel name box and 1 pixel higher; Open and
            // Remove stack below it in 32-pixel steps.
            btn_Browse.Location = new Point(txt_FileName.Location.X +
                txt_FileName.Width + 8, txt_FileName.Location.Y - 1);
            btn_Browse.Click += new EventHandler(btn_Browse_Click);
            control.AddControl(btn_Browse);
            
            btn_Open = new Button();
            btn_Open.Text = LocalManager.GetString("OpenFile");
            btn_Open.Size = new Size(72, 23);
            btn_Open.Location = new Point(btn_Browse.Location.X,
                btn_Browse.Location.Y + 32);
            btn_Open.Click += new EventHandler(btn_Open_Click);
            control.AddControl(btn_Open);

            btn_Remove = new Button();
            btn_Remove.Text = LocalManager.GetString("Remove");
            btn_Remove.Size = new Size(72, 23);
            btn_Remove.Location = new Point(btn_Open.Location.X,
                btn_Open.Location.Y + 32);
            btn_Remove.Click += new EventHandler(btn_Remove_Click);
            control.AddControl(btn_Remove);

            btn_SaveAs = new Button();
            btn_SaveAs.Text = LocalManager.GetString("SaveAs");
            btn_SaveAs.Size = new Size(72, 23);
            btn_SaveAs.Location = new Point(control.EntryPoint.X,
                control.EntryPoint.Y + 32);
            btn_SaveAs.Click += new EventHandler(btn_SaveAs_Click);
            control.AddControl(btn_SaveAs);

            check_OpenFile = new CheckBox();
            check_OpenFile.Text = LocalManager.GetString("OpenAfterSave");
            // The check box shares Save As's row, to its right.
            check_OpenFile.Location = new Point(104,
                btn_SaveAs.Location.Y);
            check_OpenFile.Size = new Size(168, 24);
            check_OpenFile.Checked = false;
            control.AddControl(check_OpenFile);

            // Three button rows need more room than EmptyControl's initial heights of 80 and 90.
            control.Group.Height = 144;
            control.Height = 152;
            return control;
        }

        /// <summary>
        /// file_name is returned rather than the box text, and val_advanced carries the 16 bytes of
        /// file_guid in path mode too.
        /// </summary>
        public void UserValue(out string val, out byte[] val_advanced)
        {
            // Пользовательские данные
            val = file_name;
            val_advanced = file_guid.ToByteArray();
        }

        /// <summary>
        /// This must run before Browse or Remove, since both send these GUIDs to the database.
        /// </summary>
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
            _owner_guid = owner_guid;
            _field_guid = field_guid;
        }
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            string sel_path = "", short_path = "";
            // Задаем путь на предлагаемый
            if (parameter.DefaultDirectory != null && parameter.DefaultDirectory != "")
                if (System.IO.Directory.Exists(parameter.DefaultDirectory))
                    sel_path = parameter.DefaultDirectory;
            // Открываем диалог для выбора файла
            OpenImageFile dlg = new OpenImageFile(sel_path);
            // Cancelling leaves file_name, file_guid and the database untouched.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // short_path receives the dialog's full selected path. Path mode stores it as is,
                // while copy mode later keeps only the file name (C:\docs\a.pdf becomes a.pdf),
                // which Open and Save As use to tell the modes apart.
                short_path = dlg.SelectedPath;
            }
            else
                return;
            string info;
            if (parameter.SaveOnlyPath)
                info = LocalManager.GetString("OnlyPath");
            else
                info = LocalManager.GetString("FileItself");
            // The message appears before any copy is tried, so it shows even if the copy later
            // fails.
            ShowMessage.Info(info);
            // Проверяем как будем сохранять файл
            if (parameter.SaveOnlyPath)
                file_name = short_path;
            else
            { 
                // old_guid is kept so a failed copy can restore it. old_path stays null unless a
                // previous copy exists on disk and the user agrees to replace it.
                Guid old_guid = file_guid;
                string old_path = null;
                // Удаляем файл с сервера если он есть, т.е вызывали операцию "Выбрать" многократно
                if (file_name != null && file_name != "" && file_guid != Guid.Empty)
                {
                    string path = Application.StartupPath + DirectoryName + file_guid.ToString();
                    if (System.IO.File.Exists(path))
                    {
                        info = LocalManager.GetString("FileYetExists");
                        DialogResult dr = ShowMessage.Warning(info, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2);
                        // No or Cancel returns before a new GUID is made, so the old copy stays in
                        // use.
                        if (dr == DialogResult.No || dr == DialogResult.Cancel)
                            return;
                        old_path = path;
                    }
                }
                // Создаем код полю
                file_guid = Guid.NewGuid();
                // Создаем путь
                FileSystemOperations.CreateDirectory(Application.StartupPath, DirectoryName.Split('\\'));
                // Создаем новый путь
                string new_path = Application.StartupPath + DirectoryName + file_guid.ToString();
                // Копируем файл
                try
                {
                    // The copy goes to the new GUID file, and the old copy is deleted only after
                    // that, so a failed copy leaves the old file in place.
                    System.IO.File.Copy(short_path, new_path, true);
                    if (old_path != null)
                        System.IO.File.Delete(old_path);
                }
                catch (Exception ex)
                {
                    err.LogWrite(ex, DateTime.Now);
                    ShowMessage.Error(LocalManager.GetString("UnknownError"));
                    // If the copy fails, the previous GUID and file are kept.
                    file_guid = old_guid;
                    // file_name is untouched and Save is skipped, so the box and the database
                    // still describe the previous file.
                    return;
                }
                // Копируем короткое его имя
                file_name = System.IO.Path.GetFileName(short_path);
            }
            // Сохраняем
            Save();
            // Сохраняем в текстбокс
            txt_FileName.Text = file_name;
        }
        /// <summary>
        /// Save writes the field's name and GUID bytes, and in copy mode also the file record with
        /// the store folder. An exception is logged and reported, and a false result from the last
        /// call made shows FileCantBeSaved.
        /// </summary>
        private void Save()
        {
            bool dogood;
            try
            {
                dogood = dal.SaveUDDData(_owner_guid, _field_guid, file_name, file_guid.ToByteArray());
                if (!parameter.SaveOnlyPath)
                    dogood = dal.SaveUDDFileInfo(_owner_guid, file_guid, file_name, DirectoryName);
            }
            catch (Exception ex)
            {
                err.LogWrite(ex, DateTime.Now);
                ShowMessage.Error(LocalManager.GetString("UnknownError"));
                return;
            }
            string info = "";
            // Сообщаем результат
            if (!dogood)
            {
                info = LocalManager.GetString("FileCantBeSaved");
                ShowMessage.Error(info);
            }
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            string info = LocalManager.GetString("DeleteFile");
            // Button2 makes No the default answer.
            DialogResult dr = ShowMessage.Warning(info,
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // The name is cleared as soon as the user confirms, before any deletion, and stays
                // cleared even if deletion fails.
                file_name = "";
                txt_FileName.Text = "";
                string path = Application.StartupPath + DirectoryName + file_guid.ToString();
                bool res = true;
                // With a GUID the steps run in order: field record, file record, then the disk
                // file. A false result or exception at any step skips the rest and ends in the
                // warning.
                if (file_guid != Guid.Empty)
                {
                    if (dal.DeleteFileFromUdd(_owner_guid, _field_guid))
                        if (uf_dal.DeleteFile(file_guid))
                        {
                            try
                            {
                                // File.Delete does not throw for a missing file, so only errors
                                // such as a locked or inaccessible file reach the catch.
                                System.IO.File.Delete(path);
                                info = LocalManager.GetString("FileDeleted");
                                ShowMessage.Info(info);
                            }
                            catch
                            {
                                res = false;
                            }
                        }
                        else
                            res = false;
                    else
                        res = false;
                }
                else
                    res = parameter.SaveOnlyPath && dal.DeleteFileFromUdd(_owner_guid, _field_guid);
                // Without a GUID in copy mode, the && skips the database call, so this warning is
                // shown.
                if (!res)
                {
                    info = LocalManager.GetString("FileNotExistsOrEmpty");
                    ShowMessage.Warning(info);
                }
            }
        }

        private void txt_FileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// In effect only path mode opens anything: copy mode with an existing stored copy stops at
        /// SaveAtFirst, and an empty name or a missing file gives WrongFile.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            bool isex = true;
            string path = "";
            // Проверяем выбрана ли несуществующая директория
            if (file_name != null && file_name != "")
            {
                // A copied file is looked for in the store, under its GUID.
                path = parameter.SaveOnlyPath ? file_name : Application.StartupPath + DirectoryName + file_guid.ToString();
                // A path-mode name with no directory, such as a bare name from copy mode, cannot
                // be located, so UpdateFileNoPath is shown instead.
                if (parameter.SaveOnlyPath && System.IO.Path.GetDirectoryName(file_name) == "")
                {
                    string info = LocalManager.GetString("UpdateFileNoPath");
                    ShowMessage.Warning(info);
                    return;
                }
                else
                    if (System.IO.File.Exists(path))
                    {
                        // The stored copy has no name of its own to be opened with, so the user is
                        // told to save it first (Save As can open it after saving).
                        if (!parameter.SaveOnlyPath)
                        {
                            string info = LocalManager.GetString("SaveAtFirst");
                            ShowMessage.Warning(info);
                            return;
                        }
                        else
                            isex = true;
                    }
                    else
                        isex = false;
            }
            else
                isex = false;
            if (isex == false)
            {
                string info = LocalManager.GetString("WrongFile");
                ShowMessage.Warning(info);
                return;
            }
            // Exceptions from starting the file are swallowed here.
            try
            {
                OpenFile(file_name);
            }
            catch (Exception)
            {}
        }

        private void OpenFile(string FileName)
        {
            // UseShellExecute opens the file with its associated program, and ErrorDialog lets the
            // shell show its own dialog when it cannot start it.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(FileName);
            info.UseShellExecute = true;
            info.ErrorDialog = true;
            System.Diagnostics.Process param = System.Diagnostics.Process.Start(info);
        }

        private void btn_SaveAs_Click(object sender, EventArgs e)
        {
            bool success = false;
            SaveFileDialog dlg = new SaveFileDialog();
            // Задаем путь на предлагаемый
            if (parameter.DefaultDirectory != null && parameter.DefaultDirectory != null)
                if (System.IO.Directory.Exists(parameter.DefaultDirectory))
                    dlg.InitialDirectory = parameter.DefaultDirectory;
            // This builds a filter entry from the extension; for example, report.pdf goes ".pdf" →
            // "pdf" → "Pdf" → "Pdf|*.pdf|", followed by the all-files entry.
            string filter = System.IO.Path.GetExtension(file_name);
            if (filter != null && filter != "")
            {
                filter = filter.Substring(1, filter.Length - 1);
                filter = filter.Substring(0, 1).ToUpper() + filter.Substring(1, filter.Length - 1);
                filter = filter + "|*" + System.IO.Path.GetExtension(file_name);
                filter = filter + "|"; 
            }
            else
                filter = "";
            string info = filter;
            info += "All files (*.*)|*.*";
            // Настраиваем объект
            dlg.Filter = info;
            dlg.OverwritePrompt = true;
            // Only the bare name is suggested; the folder comes from InitialDirectory.
            dlg.FileName = System.IO.Path.GetFileName(file_name);
            // Проверка файла
            if (file_name == null || file_name == "")
            {
                ShowMessage.Warning(LocalManager.GetString("WrongFile"));
                return;
            }
            // Copy mode needs a bare name and copies from the GUID store file, while path mode
            // needs a name with a directory and copies from it directly. A name that fits the
            // other mode ends the method with a warning.
            string sourcepath = file_name;
            if (!parameter.SaveOnlyPath) // Если сохраняем полностью файл
            {
                if (System.IO.Path.GetDirectoryName(file_name) != "")
                {
                    info = LocalManager.GetString("UpdateFile");
                    ShowMessage.Warning(info);
                    return;
                }
                else
                    sourcepath = Application.StartupPath + DirectoryName + file_guid.ToString();
            }
            else
            {
                if (System.IO.Path.GetDirectoryName(file_name) == "")
                {
                    info = LocalManager.GetString("UpdateFileNoPath");
                    ShowMessage.Warning(info);
                    return;
                }
            }
            // Сохраняем
            if (dlg.ShowDialog() == DialogResult.OK)
                if (dlg.FileName != null && dlg.FileName != "")
                {
                    try
                    {
                        // Overwrite is true because OverwritePrompt has already asked the user.
                        System.IO.File.Copy(sourcepath, dlg.FileName, true);
                        success = true;
                    }
                    catch (System.IO.FileNotFoundException ex)
                    {
                        // FileNotFoundException must be caught before IOException, from which it
                        // derives; each failure is logged, shown and returns with nothing copied.
                        err.LogWrite(ex, DateTime.Now);
                        info = LocalManager.GetString("WrongPathForSave");
                        ShowMessage.Warning(info);
                        return;
                    }
                    catch (System.IO.IOException ex)
                    {
                        err.LogWrite(ex, DateTime.Now);
                        info = LocalManager.GetString("FileBusy");
                        ShowMessage.Warning(info);
                        return;
                    }
                    catch (Exception ex)
                    {
                        err.LogWrite(ex, DateTime.Now);
                        info = LocalManager.GetString("UnknownError");
                        ShowMessage.Warning(info);
                        return;
                    }
                }
            // Each else binds to the nearest if: a missing target after the copy reports
            // WrongFile, and FileSaved shows only when the copy succeeded with the check box
            // clear. A cancelled dialog shows nothing.
            if (success)
            if (check_OpenFile.Checked)
                if (System.IO.File.Exists(dlg.FileName))
                    OpenFile(dlg.FileName);
                else
                {
                    info = LocalManager.GetString("WrongFile");
                    ShowMessage.Error(info);
                }
            else
            {
                info = LocalManager.GetString("FileSaved");
                ShowMessage.Info(info);
            }
        }
        
    }
}
