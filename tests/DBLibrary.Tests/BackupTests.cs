/*
 * Tests drive FormBackup and FormRestore as a user would, by registering answers before
 * ShowDialog, and check the form's Result, the messages shown and whether diaries exist in the
 * database. Diaries are written and read through one shared DiaryDAL. A last test calls Backup's
 * shadow backup and restore directly: once with the database file moved away, and once with the
 * file overwritten before a saved copy is put back.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiary.Tests;
using Xunit;

namespace DBLibrary.Tests
{
    /// <summary>
    /// J12–J14: backup and restore of a database made from the script, through FormBackup and
    /// FormRestore as a user fills them.
    /// </summary>
    public class BackupTests
    {
        /// <summary>
        /// One DiaryDAL instance is shared by every test in the class.
        /// </summary>
        static DiaryDAL diaries = new DiaryDAL();

        static Guid NewDiary(string name)
        {
            Guid g = Guid.NewGuid();
            Assert.True(diaries.SaveDiary(g, name, new byte[0], DateTime.Now));
            return g;
        }

        static bool Exists(Guid diary)
        {
            string name; byte[] notes; DateTime created;
            // GetByGuid returning 1 is taken to mean the diary exists.
            return diaries.GetByGuid(diary, out name, out notes, out created) == 1;
        }

        static string BackupFile()
        {
            string file = Path.Combine(Environment.CurrentDirectory, "FiDi.gbk");
            // A backup left from an earlier run is deleted, so a file found later must be this
            // test's own.
            File.Delete(file);
            return file;
        }

        /// <summary>
        /// Fills FormBackup (now, into a file or a folder picked with Browse..., or tomorrow) and presses OK;
        /// answers the message after a backup.
        /// </summary>
        static FormBackup RunBackupForm(string file, bool tomorrow, out ArrayList messages)
        {
            FormBackup f = new FormBackup();
            ArrayList seen = null;
            // The answer is registered before ShowDialog, which blocks until the handler presses
            // OK.
            Ui.Answer("FormBackup", form =>
            {
                if (tomorrow)
                    Ui.Field<RadioButton>(form, "rad_Tomorrow").Checked = true;
                else
                {
                    if (Directory.Exists(file))
                    {
                        // a folder is picked with Browse..., which makes the file's name
                        Ui.Answer("DialogForm", d =>
                        {
                            ((FolderBrowserDialog)Ui.Field<CommonDialog>(d, "owner")).SelectedPath = file;
                            d.DialogResult = DialogResult.OK;
                        });
                        Ui.Field<Button>(form, "btn_Select").PerformClick();
                    }
                    else
                        Ui.Field<TextBox>(form, "txt_FileName").Text = file;
                    // A message is answered only for a backup made now; with tomorrow chosen no
                    // message is expected and messages stays null.
                    seen = Ui.AnswerMessage(DialogResult.OK);
                }
                Ui.Field<Button>(form, "btn_OK").PerformClick();
            });
            f.ShowDialog();
            messages = seen;
            return f;
        }

        /// <summary>Fills FormRestore, presses OK, answers "sure?" and then the result message.</summary>
        static FormRestore RunRestoreForm(string file, DialogResult sure, out ArrayList messages)
        {
            FormRestore f = new FormRestore();
            // doneSeen starts as an empty list, so a declined restore adds nothing at the AddRange
            // below.
            ArrayList sureSeen = null, doneSeen = new ArrayList();
            Ui.Answer("FormRestore", form =>
            {
                Ui.Field<TextBox>(form, "txt_FileName").Text = file;
                sureSeen = Ui.Answer("MessageBoxForm", box =>
                {
                    if (sure == DialogResult.Yes)
                        doneSeen = Ui.AnswerMessage(DialogResult.OK);
                    box.DialogResult = sure;
                    box.Close();
                });
                Ui.Field<Button>(form, "btn_OK").PerformClick();
            });
            f.ShowDialog();
            // The question's text comes first and the result message second, which is why J14
            // reads the result at index 1.
            messages = new ArrayList(sureSeen);
            messages.AddRange(doneSeen);
            return f;
        }

        [Fact]
        public void J12_BackupIntoFolderPickedWithBrowse()
        {
            TestDb.Fresh();
            NewDiary("Spring");
            string folder = Path.Combine(Environment.CurrentDirectory, "bk");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            Ui.Run(() =>
            {
                ArrayList messages;
                FormBackup f = RunBackupForm(folder, false, out messages);
                Assert.True(f.Result);
                Assert.Single(messages);
                Assert.Contains(LocalManager.GetString("BackupDone"), (string)messages[0]);
            });
            // Picking a folder with Browse... makes the file name FiDi.gbk inside it, and the
            // backup must not be empty.
            Assert.True(new FileInfo(Path.Combine(folder, "FiDi.gbk")).Length > 0);
        }

        [Fact]
        public void J13_TomorrowPutsTheBackupOff()
        {
            TestDb.Fresh();
            string file = BackupFile();
            Ui.Run(() =>
            {
                ArrayList messages;
                FormBackup f = RunBackupForm(file, true, out messages);
                Assert.False(f.Result);
            });
            // Choosing tomorrow stores tomorrow's date as NextDate and writes no file.
            Assert.Equal(DateTime.Today.AddDays(1).ToShortDateString(), Settings.Doc.NextDate);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void J14_RestoreBringsTheDataBackAndLeavesTheDatabaseOnline()
        {
            TestDb.Fresh();
            Guid kept = NewDiary("Kept");
            string file = BackupFile();
            Backup.ScheduleBackup(file, null);
            // Kept is deleted after the backup and Later is added, so a restore must bring Kept
            // back and drop Later.
            Assert.Equal(1, diaries.DeleteDiary(kept));
            Guid later = NewDiary("Later");
            Ui.Run(() =>
            {
                // twice: the first restore must leave no attachment that stops the second
                for (int i = 0; i < 2; i++)
                {
                    ArrayList messages;
                    FormRestore f = RunRestoreForm(file, DialogResult.Yes, out messages);
                    Assert.True(f.Result);
                    Assert.Equal(2, messages.Count);
                    Assert.Contains(LocalManager.GetString("FileWasRestored"), (string)messages[1]);
                    Assert.True(Exists(kept));
                    Assert.False(Exists(later));
                    // online: it takes a write
                    NewDiary("After restore");
                }
            });
        }

        [Fact]
        public void J14_RestoreCanBeDeclined()
        {
            TestDb.Fresh();
            string file = BackupFile();
            Backup.ScheduleBackup(file, null);
            Guid later = NewDiary("Later");
            Ui.Run(() =>
            {
                ArrayList messages;
                FormRestore f = RunRestoreForm(file, DialogResult.No, out messages);
                Assert.False(f.Result);
                // Declining shows only the "sure?" question and no result message, and Later stays
                // in the database.
                Assert.Single(messages);
                Assert.Contains(LocalManager.GetString("SureToRestore"), (string)messages[0]);
            });
            Assert.True(Exists(later));
        }

        [Fact]
        public void ShadowBackupSwallowsAFailedCopyAndPutsTheCopyBackOverADamagedFile()
        {
            // the first shadow backup of a run (no report yet) where the database can't be reached
            typeof(Backup).GetField("report", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            TestDb.Fresh();
            // Moving the FiDi file away leaves the database unreachable; ShadowBackup must return
            // without throwing.
            File.Move("FiDi", "FiDi.0." + Guid.NewGuid());
            Backup.ShadowBackup();

            // the restore left the database unusable: the copy taken before is put back
            TestDb.Fresh();
            Guid kept = NewDiary("Kept");
            string source;
            // CopyFile returns the path of the copy and, through source, the database file it was
            // taken from.
            string copy = Backup.CopyFile(out source);
            // Overwriting the database file with 8192 zero bytes leaves it unusable before
            // RestoreFile puts the copy back.
            File.WriteAllBytes(source, new byte[8192]);
            ArrayList seen = null;
            Ui.Run(() =>
            {
                seen = Ui.AnswerMessage(DialogResult.OK);
                Backup.RestoreFile(copy, source);
            });
            // Exactly one FileWasRestored message is shown, and Kept, written before the copy,
            // exists again.
            Assert.Contains(LocalManager.GetString("FileWasRestored"), (string)Assert.Single(seen));
            Assert.True(Exists(kept));
        }
    }
}
