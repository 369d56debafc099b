/*
 * Each test starts from a fresh test database, shows a Control_Files list for a new or chosen
 * owner inside Ui.Run, and drives it through buttons, menus and helper calls, then checks the list
 * items, what UserFile stored and what appeared on disk. Answers for dialogs the action will open
 * (file pickers, FormFileInfo, message boxes) are registered before the button or menu that opens
 * them. Actions that hand a file to an outside program are observed through Opener, which puts a
 * shell-script xdg-open first on PATH, and Opened, which waits for the file that script writes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonLibrary;
using ControlsLibrary;
using FieldDiary.Tests;
using FieldDiaryData;
using FieldDiaryData.EntryElements;
using Xunit;

namespace ControlFiles.Tests
{
    public class FileListTests
    {
        /// <summary>
        /// The FileShortInfo is read from the Tag of the list item at the given index; the cast
        /// throws if that item carries another kind of tag.
        /// </summary>
        static FileShortInfo Info(Control_Files files, int index)
        {
            return (FileShortInfo)Files.List(files).Items[index].Tag;
        }

        /// <summary>An xdg-open of the test's own, first on PATH: it writes the file it gets into the returned file.</summary>
        static string Opener()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "opener");
            string got = Path.Combine(dir, "got");
            Directory.CreateDirectory(dir);
            // The script writes its first argument to "got.new" and then renames it to "got", so
            // Opened never reads a half-written path.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\nprintf %s \"$1\" > \"" + got + ".new\" && mv \"" + got + ".new\" \"" + got + "\"\n");
            // WaitForExit makes sure the script is executable before any test action can launch
            // it.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            // The folder is put in front of PATH only once per process, so calls from several
            // tests do not keep growing PATH; the ':' separator is the Unix one.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(dir))
                Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            // A result left by an earlier test is removed, so Opened waits for this test's own
            // call and does not read a stale path.
            File.Delete(got);
            return got;
        }

        static string Opened(string got)
        {
            // Polls up to 100 times at 50 ms, about five seconds in all; if the file never
            // appears, ReadAllText throws and the test fails.
            for (int i = 0; i < 100 && !File.Exists(got); i++)
                Thread.Sleep(50);
            return File.ReadAllText(got);
        }

        [Fact]
        public void J52_AttachedFileKeepsItsContentIconAndTypeOrOnlyItsPath()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                // OK without Save: closing asks, and Yes stores the file
                Ui.AnswerFileDialog(Path.Combine(dir, "photo.png"));
                // Closing FormFileInfo without saving raises a question box; that box's answer is
                // registered inside this handler so it is in place before btn_Close is clicked.
                Ui.Answer("FormFileInfo", delegate(Form f)
                {
                    Ui.Answer("MessageBoxForm", delegate(Form question)
                    {
                        // An OK answer is also queued for the message that follows storing the
                        // file.
                        Ui.AnswerMessage(DialogResult.OK);
                        question.DialogResult = DialogResult.Yes;
                        question.Close();
                    });
                    Ui.Field<Button>(f, "btn_Close").PerformClick();
                });
                // btn_AddFile opens the file dialog answered above with photo.png, so photo
                // becomes the first item and notes.txt, attached next, the second.
                Files.Press(files, "btn_AddFile");
                Files.Attach(files, Path.Combine(dir, "notes.txt"), true);

                // no sort order chosen: the order of attaching
                Assert.Equal("photo", Files.List(files).Items[0].Text);
                Assert.Equal("notes", Files.List(files).Items[1].Text);
                UserFile photo = new UserFile(Info(files, 0).FileGuid);
                photo.GetFile();
                Assert.Equal("PNG image", photo.FileType);
                // The large icon kept with the stored file is expected to be 32 pixels wide.
                Assert.Equal(32, photo.FileIconLarge.Width);
                Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "photo.png")), UserFile.GetFileContent(photo.FileGuid));
                Assert.True(Info(files, 1).OnlyPath);
                Assert.Null(UserFile.GetFileContent(Info(files, 1).FileGuid));
            });
        }

        [Fact]
        public void J53_DetailsAreEditedAndTheFileReplaced()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            string other = Path.Combine(dir, "other.txt");
            // other.txt holds "defg", whose ASCII bytes 100, 101, 102, 103 are what the stored
            // content must equal after the replacement.
            File.WriteAllText(other, "defg");
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "notes.txt"), false);
                Files.Select(files, 0);
                Ui.Answer("FormFileInfo", delegate(Form f)
                {
                    // The file dialog answer must be queued before btn_Select, which opens that
                    // dialog.
                    Ui.AnswerFileDialog(other);
                    Ui.Field<Button>(f, "btn_Select").PerformClick();
                    ((FormFileInfo)f).txt_DisplayName.Text = "renamed";
                    // Saving shows a message; its OK answer is queued before btn_Save is clicked.
                    Ui.AnswerMessage(DialogResult.OK);
                    Ui.Field<Button>(f, "btn_Save").PerformClick();
                    Ui.Field<Button>(f, "btn_Close").PerformClick();
                });
                // btn_Info opens FormFileInfo for the selected item, which runs the handler
                // registered above.
                Files.Press(files, "btn_Info");

                Assert.Equal("renamed", Files.List(files).Items[0].Text);
                Assert.Equal(other, Info(files, 0).FullPath);
                Assert.Equal(new byte[] { 100, 101, 102, 103 }, UserFile.GetFileContent(Info(files, 0).FileGuid));
            });
        }

        [Fact]
        public void J54_PreviewTabShowsTheStoredPicture()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            string size = null;
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "photo.png"), false);
                Files.Select(files, 0);
                Ui.Answer("FormFileInfo", delegate(Form f)
                {
                    // Selecting the tab at index 2 must load the preview by itself; preview_loaded
                    // is checked right after.
                    Ui.Field<TabControl>(f, "tab_FileInfo").SelectedIndex = 2;
                    Assert.True(Ui.Field<bool>(f, "preview_loaded"));
                    // The size label belongs to the nested form_preview form, not to FormFileInfo
                    // itself.
                    size = Ui.Field<Label>(Ui.Field<Form>(f, "form_preview"), "label_Size").Text;
                    Ui.Field<Button>(f, "btn_Close").PerformClick();
                });
                Files.Press(files, "btn_Info");
            });
            // The size is checked outside Ui.Run, after the form has closed, from the value
            // captured in the handler.
            Assert.Equal("40 x 30 pixels", size);
            // the copy taken from the database goes with the preview
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "photo.png")));
        }

        [Fact]
        public void J55_ViewerShowsTheStoredPicture()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            string size = null;
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "photo.png"), false);
                Files.Select(files, 0);
                Ui.Answer("FormPicture", delegate(Form f)
                {
                    // btn_Open on a picture opens FormPicture, whose size label gives the same
                    // text as the preview tab.
                    size = Ui.Field<Label>(f, "label_Size").Text;
                    f.Close();
                });
                Files.Press(files, "btn_Open");
            });
            Assert.Equal("40 x 30 pixels", size);
            // The temporary copy taken from the database for the viewer is gone once the viewer is
            // closed.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "photo.png")));
        }

        [Fact]
        public void J64_ClipWithoutDirectXIsReportedAndTheListStaysUsable()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            // Three bytes are no playable clip, so opening it has to fail in the media path.
            File.WriteAllBytes(Path.Combine(dir, "clip.avi"), new byte[] { 1, 2, 3 });
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "clip.avi"), false);
                Files.Select(files, 0);
                // AnswerMessage returns a list that gathers the text of the messages it answers.
                ArrayList seen = Ui.AnswerMessage(DialogResult.OK);
                Files.Press(files, "btn_Open");

                Assert.Contains(LocalManager.GetString("DirectXNotInstalled"), (string)seen[0]);
                // The owning form is still enabled after the failure, so the list remains usable.
                Assert.True(files.FindForm().Enabled);

                // a file of no picture or media kind is refused, after the kind's own warning
                Files.Attach(files, Path.Combine(dir, "notes.txt"), false);
                Files.Select(files, 1);
                ArrayList refused = null;
                // The first box is the warning for the text file's kind; the refusal message that
                // follows is answered and captured inside it.
                Ui.Answer("MessageBoxForm", box =>
                {
                    refused = Ui.AnswerMessage(DialogResult.OK);
                    box.DialogResult = DialogResult.OK;
                    box.Close();
                });
                Files.Press(files, "btn_Open");
                // Assert.Single requires exactly one message after the warning, and that message
                // must be the NoMediaFile text.
                Assert.Contains(LocalManager.GetString("NoMediaFile"), (string)Assert.Single(refused));
            });
        }

        [Fact]
        public void J56_DefaultProgramGetsTheLinkedFile()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            // Opener must run before Ui.Run so the fake xdg-open is already on PATH when the menu
            // launches it.
            string got = Opener();
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "notes.txt"), true);
                Files.Select(files, 0);
                Files.Menu(files, "menu_DefProg");
            });
            // For a path-only file the default program receives the original path, not a temporary
            // copy.
            Assert.Equal(Path.Combine(dir, "notes.txt"), Opened(got));
        }

        [Fact]
        public void J57_OpenWithGetsATemporaryCopyThatGoesWithTheList()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            string got = Opener();
            Control_Files files = null;
            // a copy that can't be written (a folder stands at its place) is reported and nothing is opened
            File.WriteAllText(Path.Combine(dir, "busy.txt"), "xyz");
            // A folder with the copy's name in the temp directory makes writing the copy fail.
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "busy.txt"));
            Ui.Run(delegate
            {
                files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "busy.txt"), false);
                Files.Select(files, 0);
                ArrayList error = Ui.AnswerMessage(DialogResult.OK);
                Files.Menu(files, "menu_SelectProg");
                // The failure appears as exactly one UnknownError message.
                Assert.Contains(LocalManager.GetString("UnknownError"), (string)Assert.Single(error));
            });
            // Half a second gives a wrongly started opener time to write its file before the check
            // that nothing was opened.
            Thread.Sleep(500);
            Assert.False(File.Exists(got));
            Ui.Run(delegate
            {
                // The second Ui.Run reuses the control kept from the first run, so the new file
                // becomes item 1.
                Files.Attach(files, Path.Combine(dir, "notes.txt"), false);
                Files.Select(files, 1);
                Files.Menu(files, "menu_SelectProg");
            });
            string copy = Opened(got);
            // The program receives a copy in the temp directory under the file's own name, holding
            // the stored text "abc".
            Assert.Equal(Path.Combine(Path.GetTempPath(), "notes.txt"), copy);
            Assert.Equal("abc", File.ReadAllText(copy));
            // Disposing the control deletes the temporary copy, which the next assertion checks.
            Ui.Run(delegate { files.Dispose(); });
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void J58_SaveAsWritesTheStoredContent()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            string target = Path.Combine(dir, "copy.txt");
            ArrayList told = null;
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "notes.txt"), false);
                // The source is deleted after attaching, so Save As can only write the content
                // held in the database.
                File.Delete(Path.Combine(dir, "notes.txt"));
                Files.Select(files, 0);
                Ui.AnswerFileDialog(target);
                told = Ui.AnswerMessage(DialogResult.OK);
                Files.Press(files, "btn_SaveAs");
            });
            Assert.Equal("abc", File.ReadAllText(target));
            // The confirmation message is expected to contain the word "saved".
            Assert.Contains("saved", (string)told[0]);
        }

        [Fact]
        public void J59_RemovedFileLeavesTheListAndTheDatabase()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            Guid owner = Guid.NewGuid();
            ArrayList asked = null;
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(owner);
                Files.Attach(files, Path.Combine(dir, "notes.txt"), false);
                Files.Select(files, 0);
                // Yes confirms removal; the captured question text must name the file.
                asked = Ui.AnswerMessage(DialogResult.Yes);
                Files.Press(files, "btn_Remove");
                Assert.Equal(0, Files.List(files).Items.Count);
            });
            Assert.Contains("notes", (string)asked[0]);
            // After removal the database holds no file rows for the owner.
            Assert.Equal(0, UserFile.GetFileList(owner, SortBy.FileName).Rows.Count);
        }

        [Fact]
        public void J60_ViewAndSortOrderAreKeptForTheList()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            Guid owner = Guid.NewGuid();
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(owner);
                Files.Attach(files, Path.Combine(dir, "photo.png"), false);
                Files.Attach(files, Path.Combine(dir, "notes.txt"), false);
                Files.Menu(files, "menu_Details");
                // Sorting by size puts notes first in this test's data, as the next assertion
                // checks.
                Files.Menu(files, "menu_BySize_c");
                Assert.Equal("notes", Files.List(files).Items[0].Text);
                // as the forms do when they close
                ObjectState.SaveListViewState(files.LisViewClassName, files.ViewState, files.SortType);

                // A second control for the same owner has to read back the saved view and sort
                // order, check the menu_BySize item and sort its list the same way.
                Control_Files again = Files.Show(owner);
                Assert.Equal(View.Details, again.ViewState);
                Assert.Equal(SortBy.Size, again.SortType);
                Assert.True(Ui.Field<MenuItem>(again, "menu_BySize").Checked);
                Assert.Equal("notes", Files.List(again).Items[0].Text);
            });
        }

        [Fact]
        public void J61_SettingsMakeDoubleClickOpenTheFile()
        {
            TestDb.Fresh();
            string dir = Files.Folder();
            string got = Opener();
            Ui.Run(delegate
            {
                Control_Files files = Files.Show(Guid.NewGuid());
                Files.Attach(files, Path.Combine(dir, "notes.txt"), true);
                Ui.Answer("FormFileSettings", delegate(Form f)
                {
                    // rad_Open selects opening with the default program on double-click; btn_OK
                    // stores the choice.
                    Ui.Field<RadioButton>(f, "rad_Open").PerformClick();
                    Ui.Field<Button>(f, "btn_OK").PerformClick();
                });
                Files.Press(files, "btn_Settings");
                // Settings are reloaded so the assertion checks the stored value, not only the one
                // held in memory.
                Settings.LoadSettings();
                Assert.Equal(DoubleClickAction.OpenWithDefaultProgram, Settings.Doc.FileDoubleClick);
                Files.Select(files, 0);
                // The double-click handler is invoked directly by name with a null sender.
                Ui.Call(files, "list_Files_DoubleClick", null, EventArgs.Empty);
                // The setting is put back to OpenFileInfo and saved so later tests start from that
                // behaviour.
                Settings.Doc.FileDoubleClick = DoubleClickAction.OpenFileInfo;
                Settings.SaveSettings();
            });
            Assert.Equal(Path.Combine(dir, "notes.txt"), Opened(got));
        }
    }
}
