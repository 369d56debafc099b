/*
 * Drives Preview's registration dialog end to end: a made-up key is refused and the user can go on
 * unregistered, a missing or unreadable key file brings the dialog up at the first check, and the
 * purchase links start IExplore with the purchase addresses. The first two tests reload Settings
 * and delete the key file before starting, and afterwards check that do_shoi is still true. The
 * link test puts a fake IExplore.exe first on PATH and reads back the addresses it was given.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiary.Tests;
using Xunit;

namespace Browser.Tests
{
    public class RegistrationTests
    {
        // the key file as Preview names it
        static string Bic { get { return Application.StartupPath + "\\bic"; } }

        /// <summary>
        /// Picks the Later choice and presses OK; several tests use it as the answer to
        /// FormPreview.
        /// </summary>
        static void Later(Form f)
        {
            Ui.Field<RadioButton>(f, "rad_Later").Checked = true;
            Ui.Field<Button>(f, "btn_OK").PerformClick();
        }

        [Fact]
        public void J2_MadeUpKeyIsRefusedAndLaterGoesOnUnregistered()
        {
            // Declared outside the lambda so the asserts can read them once the UI work has ended.
            ArrayList question = null, again = null;
            Ui.Run(() =>
            {
                Settings.LoadSettings();
                // Deleting the file first lets the last assert show that the refused key wrote
                // nothing.
                File.Delete(Bic);
                Ui.Answer("FormPreview", f =>
                {
                    ((FormPreview)f).txt_nm.Text = "Ivan Petrov";
                    ((FormPreview)f).txt_k.Text = "ABCD1234EFGH5678";
                    // Nested so that the order is: preview, then the wrong-key message answered
                    // Yes, then the preview again answered Later.
                    question = Ui.Answer("MessageBoxForm", m =>
                    {
                        again = Ui.Answer("FormPreview", Later);
                        m.DialogResult = DialogResult.Yes;
                        m.Close();
                    });
                    Ui.Field<Button>(f, "btn_OK").PerformClick();
                });
                new Preview().ShowA(true);
            });
            Assert.EndsWith("|" + LocalManager.GetString("wrong_key"), (string)Assert.Single(question));
            Assert.Single(again);
            Assert.True(Settings.do_shoi);
            Assert.False(File.Exists(Bic));
        }

        [Fact]
        public void J2_FirstCheckWithoutOrWithWrongBicFileShowsTheDialog()
        {
            ArrayList noFile = null, wrongFile = null;
            Ui.Run(() =>
            {
                Settings.LoadSettings();
                File.Delete(Bic);
                noFile = Ui.Answer("FormPreview", Later);
                new Preview().FirstCheck();
                // A file of zero bytes under the key file's name must bring up the dialog just as
                // a missing file does.
                File.WriteAllBytes(Bic, new byte[169]);
                wrongFile = Ui.Answer("FormPreview", Later);
                new Preview().FirstCheck();
                // Deleted again so that later tests start without a key file.
                File.Delete(Bic);
            });
            Assert.Single(noFile);
            Assert.Single(wrongFile);
            Assert.True(Settings.do_shoi);
        }

        [Fact]
        public void J3_BuyLinksStartIExploreWithThePurchaseAddress()
        {
            // a fake IExplore.exe first on PATH writes down the address it gets
            string dir = Path.Combine(Path.GetTempPath(), "iexplore-" + Guid.NewGuid().ToString("N"));
            string log = Path.Combine(dir, "log");
            Directory.CreateDirectory(dir);
            // The script appends its first argument as one line to log, so each click adds exactly
            // one line.
            File.WriteAllText(Path.Combine(dir, "IExplore.exe"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + log + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "IExplore.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepended with ':' so the fake is found before any real IExplore on PATH.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Ui.Run(() =>
                {
                    Settings.LoadSettings();
                    FormPreview f = new FormPreview();
                    string[] links = { "link_en", "link_ru" };
                    for (int i = 0; i < links.Length; i++)
                    {
                        LinkLabel link = Ui.Field<LinkLabel>(f, links[i]);
                        Ui.Call(f, "LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
                        // Waits up to 100 × 100 ms = 10 s until log has i + 1 lines, so the
                        // English address is written before the Russian click and the order
                        // matches the expected array.
                        for (int t = 0; t < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length <= i); t++)
                            Thread.Sleep(100);
                    }
                    f.Dispose();
                });
                Assert.Equal(new string[] { Settings.Doc.PurchaseUrlEn, Settings.Doc.PurchaseUrlRu }, File.ReadAllLines(log));
            }
            finally
            {
                // PATH is restored and the folder removed even when an assert fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
