/*
 * Checks the settings window by working its controls and then reading Settings back: a password
 * typed twice is stored and shown again, mismatched passwords are refused, and the double-click
 * action and the backup period survive a reload. SettingsRulesTests checks the pieces beneath:
 * passwords round trip through encryption, a missing settings file is recreated with defaults, and
 * DBValue.GetData reads guids and nulls and refuses text as a float. Every window test goes
 * through Open, which reloads Settings before building the form, and ClickOk, which prepares a
 * message answer before pressing OK and then closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using Xunit;

namespace FieldDiary.Tests
{
    /// <summary>J9–J11: the settings window as a user uses it, and the settings file behind it.</summary>
    public class FormSettingsTests
    {
        static string SettingsFile { get { return Path.Combine(Application.StartupPath, "Settings.conf"); } }

        /// <summary>
        /// LoadSettings runs before the form is built, so a reopened form shows what the last OK
        /// wrote to the file.
        /// </summary>
        static FormSettings Open()
        {
            Settings.LoadSettings();
            FormSettings f = new FormSettings();
            f.Show();
            return f;
        }

        static void ClickOk(FormSettings f)
        {
            // The answer comes before the click, because the message appears while the click is
            // running.
            Ui.AnswerMessage(DialogResult.OK);
            Ui.Field<Button>(f, "btn_OK").PerformClick();
            f.Close();
        }

        [Fact]
        public void J9_PasswordSetInBothFieldsIsStoredAndShownAgain()
        {
            Ui.Run(delegate
            {
                FormSettings f = Open();
                Ui.Field<RadioButton>(f, "rad_Password").PerformClick();
                Ui.Field<TextBox>(f, "txt_Password").Text = "owl";
                Ui.Field<TextBox>(f, "txt_Password2").Text = "owl";
                ClickOk(f);
                // Mark is 98 in the file once a password is set; switching back to no password
                // gives 97, the same value a freshly written file has.
                Assert.Contains("<Mark>98</Mark>", File.ReadAllText(SettingsFile));

                f = Open();
                Assert.True(Ui.Field<RadioButton>(f, "rad_Password").Checked);
                Assert.Equal("owl", Ui.Field<TextBox>(f, "txt_Password").Text);
                Ui.Field<RadioButton>(f, "rad_NoPassword").PerformClick();
                ClickOk(f);
                Settings.LoadSettings();
                Assert.Equal(97, Settings.Doc.Mark);
            });
        }

        [Fact]
        public void J9_MismatchedPasswordsAreRefused()
        {
            Ui.Run(delegate
            {
                // Starting from a missing file makes 97 the default, so an unchanged 97 after OK
                // shows that the mismatch stored nothing.
                File.Delete(SettingsFile);
                FormSettings f = Open();
                Ui.Field<RadioButton>(f, "rad_Password").PerformClick();
                Ui.Field<TextBox>(f, "txt_Password").Text = "owl";
                Ui.Field<TextBox>(f, "txt_Password2").Text = "lark";
                var seen = Ui.AnswerMessage(DialogResult.OK);
                Ui.Field<Button>(f, "btn_OK").PerformClick();
                f.Close();
                Assert.Contains(LocalManager.GetString("PasswordsNotEqual"), (string)seen[0]);
                Settings.LoadSettings();
                Assert.Equal(97, Settings.Doc.Mark);
            });
        }

        [Fact]
        public void J10_DoubleClickActionIsKept()
        {
            Ui.Run(delegate
            {
                FormSettings f = Open();
                Ui.Field<RadioButton>(f, "rad_Open").PerformClick();
                ClickOk(f);
                Settings.LoadSettings();
                Assert.Equal(DoubleClickAction.OpenWithDefaultProgram, Settings.Doc.FileDoubleClick);

                f = Open();
                Assert.True(Ui.Field<RadioButton>(f, "rad_Open").Checked);
                // Switching to rad_Info stores OpenFileInfo, so the test ends on that action.
                Ui.Field<RadioButton>(f, "rad_Info").PerformClick();
                ClickOk(f);
                Settings.LoadSettings();
                Assert.Equal(DoubleClickAction.OpenFileInfo, Settings.Doc.FileDoubleClick);
            });
        }

        [Fact]
        public void J11_BackupPeriodIsKeptWithItsNextDate()
        {
            Ui.Run(delegate
            {
                FormSettings f = Open();
                Ui.Field<RadioButton>(f, "rad_Schedule").PerformClick();
                Ui.Field<RadioButton>(f, "rad_Weeks").PerformClick();
                Ui.Field<NumericUpDown>(f, "num_Weeks").Value = 2;
                ClickOk(f);
                Settings.LoadSettings();
                Assert.Equal(BackupMode.Schedule, Settings.Doc.UserBackupMode);
                Assert.Equal(PeriodUnits.Weeks, Settings.Doc.BackupPeriodUnits);
                Assert.Equal(2, Settings.Doc.BackupPeriodValue);
                // 2 weeks give 2 × 7 = 14 days after today, compared as the current culture's
                // short date string.
                Assert.Equal(DateTime.Today.AddDays(14).ToShortDateString(), Settings.Doc.NextDate);

                f = Open();
                Assert.True(Ui.Field<RadioButton>(f, "rad_Weeks").Checked);
                Assert.Equal(2, Ui.Field<NumericUpDown>(f, "num_Weeks").Value);
                Ui.Field<RadioButton>(f, "rad_User").PerformClick();
                // Choosing the user-driven mode disables the schedule group at once, before OK is
                // pressed.
                Assert.False(Ui.Field<GroupBox>(f, "gr_Schedule").Enabled);
                ClickOk(f);
                Settings.LoadSettings();
                Assert.Equal(BackupMode.UserWants, Settings.Doc.UserBackupMode);
            });
        }
    }

    /// <summary>The rules the settings rest on.</summary>
    public class SettingsRulesTests
    {
        [Fact]
        public void PasswordRoundTripsThroughDoPAndUndoP()
        {
            // DoP returns the encrypted bytes and hands back through iv what UndoP needs to
            // decrypt them.
            byte[] iv;
            byte[] data = PHandle.DoP("пароль", out iv);
            Assert.Equal("пароль", PHandle.UndoP(data, iv));
            byte[] iv2;
            // Encrypting the same text twice must give different bytes.
            Assert.NotEqual(Convert.ToBase64String(data), Convert.ToBase64String(PHandle.DoP("пароль", out iv2)));
        }

        [Fact]
        public void MissingSettingsFileIsWrittenWithDefaults()
        {
            string file = Path.Combine(Application.StartupPath, "Settings.conf");
            // LoadSettings must recreate the file itself, not only fill the defaults in memory.
            File.Delete(file);
            Settings.LoadSettings();
            Assert.True(File.Exists(file));
            Assert.Equal(97, Settings.Doc.Mark);
            Assert.True(Settings.do_shoi);
        }

        [Fact]
        public void GetDataReadsNullsTextGuidsAndRejectsWrongTypes()
        {
            Guid g = Guid.NewGuid();
            Guid read = Guid.Empty;
            Assert.True(DBValue.GetData(g.ToString(), ref read));
            Assert.Equal(g, read);
            // DBNull is accepted and resets the guid to Guid.Empty, replacing the value read
            // before.
            Assert.True(DBValue.GetData(DBNull.Value, ref read));
            Assert.Equal(Guid.Empty, read);
            float f = 1;
            // Text that is not a number gives false and still overwrites f, from 1 to 0.
            Assert.False(DBValue.GetData("text", ref f));
            Assert.Equal(0, f);
        }
    }
}
