/*
 * Drives the main window as a user would, through controls, menus and protected event methods
 * reached by reflection, on the single UI thread that Ui.Run provides. Each test starts from a
 * fresh database made by TestDb.Fresh, optionally filled by saving Diary, Entry, Location or Nest
 * records directly. Dialogs that the code under test opens are answered by handlers registered
 * with Ui.Answer or Ui.AnswerMessage before the click that opens them, because that click blocks
 * in ShowDialog until a timer finds the dialog and closes it. Values captured inside the UI action
 * are asserted after Run returns, together with checks against the database.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiaryData;
using Xunit;

namespace FieldDiary.Tests
{
    /// <summary>
    /// J1–J8, J16–J23: the program from its main window (FormMain and its DiaryTreeController),
    /// on a database made from the script, driven the way a user drives it.
    /// </summary>
    public class FormMainTests
    {
        /// <summary>
        /// Shorthand for Ui.Field, which searches the object's type and its base types for a field
        /// of that name and throws MissingFieldException if none matches.
        /// </summary>
        static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        /// <summary>Clicks a menu item, which the user can do only while it is enabled.</summary>
        static void Menu(Form f, string item)
        {
            // Checking Enabled first makes a click that the user could not make fail the test,
            // with the item's name as the failure message.
            MenuItem m = F<MenuItem>(f, item);
            Assert.True(m.Enabled, item);
            m.PerformClick();
        }

        static void Later(Form f)
        {
            // Choosing Later and then OK dismisses the registration dialog without registering,
            // which RunMain needs before the main window appears.
            F<RadioButton>(f, "rad_Later").Checked = true;
            F<Button>(f, "btn_OK").PerformClick();
        }

        /// <summary>Answers the next question with Yes and the message after it with OK.</summary>
        static ArrayList YesThenOk()
        {
            // Only one handler is registered; inside it, the OK answer for the following message
            // box is queued before this box closes, so its timer is already running when that box
            // opens. The returned list records only the first box as "title|text".
            return Ui.Answer("MessageBoxForm", m =>
            {
                Ui.AnswerMessage(DialogResult.OK);
                m.DialogResult = DialogResult.Yes;
                m.Close();
            });
        }

        static Diary SaveDiary()
        {
            // The name "Summer" is what the tree texts and the formatted questions are later
            // compared against.
            Diary d = new Diary();
            d.Name = "Summer";
            Assert.True(d.Save());
            return d;
        }

        static Entry SaveEntry(Diary d)
        {
            // The entry "Lake" goes into the given diary with a fixed date and time, so tests can
            // check its node text and its hour.
            Entry e = new Entry();
            e.DiaryGuid = d.DiaryGuid;
            e.EntryName = "Lake";
            e.EntryDate = new DateTime(2020, 5, 1, 6, 0, 0);
            Assert.True(e.SaveEntry());
            return e;
        }

        /// <summary>The main window on a fresh database that holds what fill saves.</summary>
        static Form Open(Action fill)
        {
            // Records saved by fill are in the fresh file before FormMain is built, so the window
            // finds them when it is shown; J19 shows that records saved later need a refresh.
            TestDb.Fresh();
            // Settings are reloaded for each window, so every test starts from what the settings
            // file holds.
            Settings.LoadSettings();
            if (fill != null)
                fill();
            FormMain f = new FormMain();
            // Show rather than ShowDialog, so the call returns and the test keeps driving the form
            // on the same thread.
            f.Show();
            return f;
        }

        static TreeView Diaries(Form f) { return F<TreeView>(f, "tree_Diaries"); }

        static TreeNode Select(TreeNode n)
        {
            // The menu and double-click handlers act on the tree's SelectedNode, so selecting a
            // node is the precondition for them; the node is returned for chaining.
            n.TreeView.SelectedNode = n;
            return n;
        }

        /// <summary>A click on the first diary's first entry, which shows its objects in the grid.</summary>
        static void ClickFirstEntry(Form f)
        {
            // Expanding the diary gives its first entry on-screen bounds.
            Diaries(f).Nodes[0].Expand();
            TreeNode n = Diaries(f).Nodes[0].Nodes[0];
            TreeView t = n.TreeView;
            // The cursor is put two pixels into the node, halfway down its height, while the event
            // args carry 0,0, so a handler that locates the node from the cursor finds this one.
            Cursor.Position = t.PointToScreen(new Point(n.Bounds.X + 2, n.Bounds.Y + n.Bounds.Height / 2));
            Ui.Call(t, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// FormMain.Main as the start command runs it: the registration dialog gets "Later", then
        /// inMain answers the main window. The one-instance mutex is let go afterwards.
        /// </summary>
        static void RunMain(Action<Form> inMain)
        {
            // Both answers are registered before Main blocks: the registration dialog gets Later
            // first, then the main window goes to inMain, which must close it for Main to return.
            Ui.Answer("FormPreview", Later);
            Ui.Answer("FormMain", inMain);
            // Main is private and static, and it runs here on the UI thread with no arguments.
            typeof(FormMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The single-instance mutex is still owned by this thread after Main returns.
            // Releasing and closing it lets a later RunMain in the same process start the program
            // again.
            Mutex m = (Mutex)typeof(FormMain).GetField("_mutex", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            m.ReleaseMutex();
            m.Close();
        }

        /// <summary>The address a menu item hands to IExplore.exe (a fake one first on PATH notes it).</summary>
        static string Opened(string item)
        {
            // A new folder per call holds a shell script with the executable's name, and putting
            // the folder first on PATH makes it the one that gets started.
            string dir = Path.Combine(Path.GetTempPath(), "iexplore-" + Guid.NewGuid().ToString("N"));
            string log = Path.Combine(dir, "log");
            Directory.CreateDirectory(dir);
            // The script writes its first argument to a temporary file and then renames it, so the
            // log appears only once it is complete and the poll below never reads a half-written
            // address.
            File.WriteAllText(Path.Combine(dir, "IExplore.exe"), "#!/bin/sh\necho \"$1\" > '" + log + ".tmp'; mv '" + log + ".tmp' '" + log + "'\n");
            // The chmod call, the sh script and the ':' PATH separator tie this helper to a
            // Unix-like system.
            Process.Start("chmod", "+x " + Path.Combine(dir, "IExplore.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                // The window is closed right after the click; the started process runs on its own,
                // so its output is awaited outside Run.
                Ui.Run(() =>
                {
                    Form f = Open(null);
                    Menu(f, item);
                    f.Close();
                });
                // Polls up to 100 times at 100 ms, about ten seconds in all; if the log never
                // appears, ReadAllText throws and the test fails.
                for (int t = 0; t < 100 && !File.Exists(log); t++)
                    Thread.Sleep(100);
                return File.ReadAllText(log).Trim();
            }
            finally
            {
                // The finally block restores PATH and removes the folder even when the wait or the
                // read fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void J1_StartShowsBothTreesWithWhatTheDatabaseHolds()
        {
            // The lists are filled inside the UI action and asserted after Run returns, so the
            // assertions run on the test thread.
            ArrayList diaries = new ArrayList(), places = new ArrayList();
            Ui.Run(() =>
            {
                TestDb.Fresh();
                SaveEntry(SaveDiary());
                Location l = new Location();
                l.Name = "Valley";
                Assert.True(l.Save());
                // Going through Main checks the trees as the program shows them at start; the
                // handler reads the node texts and then closes the window so that Main returns.
                RunMain(f =>
                {
                    foreach (TreeNode d in Diaries(f).Nodes)
                    {
                        diaries.Add(d.Text);
                        foreach (TreeNode e in d.Nodes)
                            diaries.Add(e.Text);
                    }
                    foreach (TreeNode p in F<TreeView>(f, "tree_Locations").Nodes)
                        places.Add(p.Text);
                    f.Close();
                });
            });
            // Each diary is followed by its entries in this list, so the expected order is the
            // diary and then its entry.
            Assert.Equal(new object[] { "Summer", "Lake" }, diaries.ToArray());
            Assert.Equal(new object[] { "Valley" }, places.ToArray());
        }

        [Fact]
        public void J2_RegisterFromHelpMenuRefusesMadeUpKey()
        {
            ArrayList question = null;
            Ui.Run(() =>
            {
                Form f = Open(null);
                // The handler types a name and a made-up key and queues a No answer for the
                // refusal message. It then clicks OK; after the refusal the menu stays enabled and
                // Settings.do_shoi stays true.
                Ui.Answer("FormPreview", p =>
                {
                    F<TextBox>(p, "txt_nm").Text = "Ivan Petrov";
                    F<TextBox>(p, "txt_k").Text = "ABCD1234EFGH5678";
                    question = Ui.AnswerMessage(DialogResult.No);
                    F<Button>(p, "btn_OK").PerformClick();
                });
                Menu(f, "menu_Reg");
                Assert.True(F<MenuItem>(f, "menu_Reg").Enabled);
                f.Close();
            });
            // Each recorded message is "title|text", so EndsWith with a leading "|" matches the
            // whole message text whatever the title is.
            Assert.EndsWith("|" + LocalManager.GetString("wrong_key"), (string)Assert.Single(question));
            Assert.True(Settings.do_shoi);
        }

        [Fact]
        public void J3_BuyOpensThePurchaseAddress()
        {
            // Opened returns the argument the fake executable received, which must equal the
            // address held in settings.
            Assert.Equal(Settings.Doc.PurchaseUrlEn, Opened("menu_Buy"));
        }

        [Fact]
        public void J4_WebSiteOpensTheVendorAddress()
        {
            Assert.Equal(Settings.Doc.NordeNixUrlEn, Opened("menu_Landevia"));
        }

        [Fact]
        public void J5_HelpWithoutHelpFileWarns()
        {
            ArrayList shown = null;
            Ui.Run(() =>
            {
                Form f = Open(null);
                // The answer is registered before the click, because Menu blocks in the message
                // box until the timer closes it.
                shown = Ui.AnswerMessage(DialogResult.OK);
                Menu(f, "menu_Help");
                f.Close();
            });
            Assert.EndsWith("|" + LocalManager.GetString("NoHelp"), (string)Assert.Single(shown));
        }

        [Fact]
        public void J6_AboutSaysUnregisteredCopy()
        {
            string text = null;
            Ui.Run(() =>
            {
                Form f = Open(null);
                Ui.Answer("FormAbout", a =>
                {
                    // The label is read before Close, since the dialog's controls are disposed
                    // once it closes.
                    text = F<Label>(a, "lab_Registration").Text;
                    a.Close();
                });
                Menu(f, "menu_About");
                f.Close();
            });
            Assert.Equal(LocalManager.GetString("Unregistered"), text);
        }

        [Fact]
        public void J7_ExitEndsTheProgram()
        {
            Form main = null;
            Ui.Run(() =>
            {
                TestDb.Fresh();
                // Exit must end Main by itself; the handler does not close the window, and the
                // disposed form afterwards shows that Exit closed it.
                RunMain(f =>
                {
                    main = f;
                    Menu(f, "menu_Exit");
                });
            });
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void J8_PasswordSetInSettingsIsAskedAtNextStart()
        {
            // The settings dialog writes Settings.conf next to the program, so its bytes are kept
            // and put back in finally, or the file is deleted if it did not exist.
            string file = Path.Combine(Application.StartupPath, "Settings.conf");
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            ArrayList wrong = null;
            bool started = false;
            try
            {
                Ui.Run(() =>
                {
                    Form f = Open(null);
                    Ui.Answer("FormSettings", s =>
                    {
                        // Both password boxes get the same value, and an OK answer is queued for
                        // the message that follows the dialog's OK.
                        F<RadioButton>(s, "rad_Password").Checked = true;
                        F<TextBox>(s, "txt_Password").Text = F<TextBox>(s, "txt_Password2").Text = "owl";
                        Ui.AnswerMessage(DialogResult.OK);
                        F<Button>(s, "btn_OK").PerformClick();
                        s.Close();
                    });
                    Menu(f, "menu_Settings");
                    f.Close();

                    // The password dialog is answered before RunMain starts the program. The first
                    // try with a wrong password yields one message, answered with OK; the second
                    // try with the right password lets the main window open.
                    Ui.Answer("FormEnter", e =>
                    {
                        F<TextBox>(e, "txt_Password").Text = "cat";
                        wrong = Ui.AnswerMessage(DialogResult.OK);
                        F<Button>(e, "btn_OK").PerformClick();
                        F<TextBox>(e, "txt_Password").Text = "owl";
                        F<Button>(e, "btn_OK").PerformClick();
                    });
                    RunMain(m =>
                    {
                        started = true;
                        m.Close();
                    });
                });
            }
            finally
            {
                if (kept == null)
                    File.Delete(file);
                else
                    File.WriteAllBytes(file, kept);
                // Reloading after the file is restored keeps the password setting from reaching
                // later tests.
                Settings.LoadSettings();
            }
            Assert.EndsWith("|" + LocalManager.GetString("WrongPassword"), (string)Assert.Single(wrong));
            Assert.True(started);
        }

        [Fact]
        public void J16_NewDiaryIsSavedAndShownOnlyOneWhileUnregistered()
        {
            ArrayList limit = null;
            Ui.Run(() =>
            {
                Form f = Open(null);
                Ui.Answer("FormDiary", d =>
                {
                    F<TextBox>(d, "txt_Name").Text = "Summer";
                    // The rich text box lives inside the notes control, so it is reached through
                    // that control's own field.
                    F<RichTextBox>(F<Control>(d, "ctrl_Notes"), "txt_RTF").Text = "Birds of the lake";
                    F<Button>(d, "btn_OK").PerformClick();
                });
                Menu(f, "menu_NewDiary");
                TreeNode n = Diaries(f).Nodes[0];
                Assert.Equal("Summer", n.Text);
                // The node's Tag carries the record's Guid, which is used to read the saved diary
                // back from the database.
                Diary saved = Diary.GetByGuid(((Tag)n.Tag).ItemGuid);
                Assert.Contains("Birds of the lake", new StringLib().GetString(saved.Notes));

                // While unregistered, a second new diary gets the limit message instead of the
                // dialog; no FormDiary answer is queued, so a dialog opening here would hang until
                // Ui.Run's 60-second timeout.
                limit = Ui.AnswerMessage(DialogResult.OK);
                Menu(f, "menu_NewDiary");
                f.Close();
            });
            Assert.EndsWith("|" + LocalManager.GetString("UnregisteredLimit"), (string)Assert.Single(limit));
            Assert.Equal(1, Diary.GetAllVisibleDiaries().Count);
        }

        [Fact]
        public void J17_EditDiaryByDoubleClickRenamesIt()
        {
            Ui.Run(() =>
            {
                Form f = Open(() => SaveDiary());
                TreeNode n = Select(Diaries(f).Nodes[0]);
                Ui.Answer("FormDiary", d =>
                {
                    F<TextBox>(d, "txt_Name").Text = "Autumn";
                    F<Button>(d, "btn_OK").PerformClick();
                });
                // OnDoubleClick is called directly on the tree; with the diary selected, the
                // handler opens that diary for editing.
                Ui.Call(Diaries(f), "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("Autumn", Diaries(f).Nodes[0].Text);
                f.Close();
            });
            Assert.Equal("Autumn", ((TreeItem)Assert.Single(Diary.GetAllVisibleDiaries())).ItemText);
        }

        [Fact]
        public void J18_DeleteDiaryRemovesItWithItsEntries()
        {
            Entry e = null;
            ArrayList asked = null;
            Ui.Run(() =>
            {
                Form f = Open(() => e = SaveEntry(SaveDiary()));
                Select(Diaries(f).Nodes[0]);
                // The delete question gets Yes and the message after it gets OK.
                asked = YesThenOk();
                Menu(f, "menu_DeleteDiary");
                Assert.Empty(Diaries(f).Nodes);
                f.Close();
            });
            Assert.EndsWith("|" + string.Format(LocalManager.GetString("SureToDeleteDiary"), "Summer"), (string)Assert.Single(asked));
            Assert.Empty(Diary.GetAllVisibleDiaries());
            // The entry saved in the diary is gone from the database too.
            Assert.Null(Entry.GetEntry(e.EntryGuid));
        }

        [Fact]
        public void J19_RefreshShowsWhatWasSavedMeanwhile()
        {
            Ui.Run(() =>
            {
                Form f = Open(null);
                // Saved after the window is shown, so the tree lacks these records until the
                // toolbar refresh.
                SaveEntry(SaveDiary());
                // The toolbar reports clicks through OnButtonClick, with the clicked button
                // carried in the event args.
                Ui.Call(F<ToolBar>(f, "tool_Bar"), "OnButtonClick",
                    new ToolBarButtonClickEventArgs(F<ToolBarButton>(f, "btn_RefreshDiary")));
                TreeNode d = Assert.Single(Diaries(f).Nodes.Cast<TreeNode>());
                Assert.Equal("Lake", Assert.Single(d.Nodes.Cast<TreeNode>()).Text);
                f.Close();
            });
        }

        [Fact]
        public void J20_NewEntryWithWeatherIsSavedOnlyOneWhileUnregistered()
        {
            Guid entry = Guid.Empty;
            ArrayList limit = null;
            bool usable = false;
            Ui.Run(() =>
            {
                Form f = Open(() => SaveDiary());
                TreeNode d = Select(Diaries(f).Nodes[0]);
                Ui.Answer("FormEntry", e =>
                {
                    F<TextBox>(e, "txt_Name").Text = "Lake";
                    // The hour combo lives on an embedded form held in the field frm_emb.
                    ComboBox hours = F<ComboBox>(F<Form>(e, "frm_emb"), "cmb_Hours");
                    usable = hours.Enabled;
                    // Index 9 ends up as hour 9 of the entry's date, as asserted below, so the
                    // list position gives the hour.
                    hours.SelectedIndex = 9;
                    F<TextBox>(e, "txt_AirTemperature").Text = "18";
                    F<NumericUpDown>(e, "num_Cloudiness").Value = 40;
                    F<TextBox>(e, "txt_WindDirection").Text = "NW";
                    F<Button>(e, "btn_OK").PerformClick();
                });
                // The entry is created with menu_AddEntry; the second attempt goes through
                // menu_NewEntry and hits the limit instead.
                Menu(f, "menu_AddEntry");
                Assert.Equal("Lake", d.Nodes[0].Text);
                entry = ((Tag)d.Nodes[0].Tag).ItemGuid;

                limit = Ui.AnswerMessage(DialogResult.OK);
                Menu(f, "menu_NewEntry");
                f.Close();
            });
            Assert.True(usable);
            Assert.Equal(9, Entry.GetEntry(entry).EntryDate.Hour);
            // The weather values are kept in their own record, which is reached through the
            // entry's WeatherGuid.
            Weather w = Weather.GetWeatherByGuid(Entry.GetEntry(entry).WeatherGuid);
            Assert.Equal(18f, w.AirTemperature);
            Assert.Equal(40, w.Cloudiness);
            Assert.Equal("NW", w.WindDirection);
            Assert.EndsWith("|" + LocalManager.GetString("UnregisteredLimit"), (string)Assert.Single(limit));
        }

        [Fact]
        public void J21_EditEntryRenamesItInTreeAndLink()
        {
            Entry saved = null;
            Ui.Run(() =>
            {
                Form f = Open(() => saved = SaveEntry(SaveDiary()));
                TreeNode n = Select(Diaries(f).Nodes[0].Nodes[0]);
                Ui.Answer("FormEntry", e =>
                {
                    F<TextBox>(e, "txt_Name").Text = "Lake shore";
                    F<Button>(e, "btn_OK").PerformClick();
                });
                Menu(f, "menu_EditEntry");
                Assert.Equal("Lake shore", n.Text);
                Assert.Equal("Lake shore", F<LinkLabel>(f, "link_Entry").Text);

                // from the link while the diary is selected: the entry is renamed, not the diary
                ClickFirstEntry(f);
                TreeNode diary = Select(Diaries(f).Nodes[0]);
                // a mouse click on the link opens the entry once
                int opened = 0;
                // The timer polls every 50 ms and counts each visible FormEntry, so a second
                // opening would show up as a count of 2. The open forms are copied to an array
                // first because the handler closes a form while the loop is still running.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
                answer.Tick += delegate
                {
                    foreach (Form e in Application.OpenForms.Cast<Form>().ToArray())
                        if (e.GetType().Name == "FormEntry" && e.Visible)
                        {
                            opened++;
                            F<TextBox>(e, "txt_Name").Text = "Reeds";
                            F<Button>(e, "btn_OK").PerformClick();
                        }
                };
                answer.Start();
                LinkLabel link = F<LinkLabel>(f, "link_Entry");
                foreach (int message in new[] { 0x201, 0x202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP
                    Ui.Call(link, "WndProc", Message.Create(link.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((link.Height / 2 << 16) | 5)));
                // The dialog was answered during the click's nested message loop, so the timer is
                // no longer needed once both messages have been sent.
                answer.Dispose();
                Assert.Equal(1, opened);
                // The diary keeps its name, showing that the link acted on the entry even though
                // the diary node was selected.
                Assert.Equal("Summer", diary.Text);
                Assert.Equal("Reeds", n.Text);
                f.Close();
            });
            Assert.Equal("Reeds", Entry.GetEntry(saved.EntryGuid).EntryName);
        }

        [Fact]
        public void J22_DeleteEntryRemovesIt()
        {
            Entry saved = null;
            ArrayList asked = null;
            Ui.Run(() =>
            {
                Form f = Open(() => saved = SaveEntry(SaveDiary()));
                Select(Diaries(f).Nodes[0].Nodes[0]);
                asked = YesThenOk();
                Menu(f, "menu_DeleteEntry");
                Assert.Empty(Diaries(f).Nodes[0].Nodes);
                f.Close();
            });
            Assert.EndsWith("|" + string.Format(LocalManager.GetString("SureToDeleteEntry"), "Lake"), (string)Assert.Single(asked));
            Assert.Null(Entry.GetEntry(saved.EntryGuid));
        }

        [Fact]
        public void J23_ClickOnEntryShowsItsObjectsInTheGrid()
        {
            Ui.Run(() =>
            {
                Form f = Open(() =>
                {
                    Nest nest = new Nest();
                    nest.EntryGuid = SaveEntry(SaveDiary()).EntryGuid;
                    nest.AnimalScienceName = "Fulica atra";
                    Assert.True(nest.SaveNest());
                });
                ClickFirstEntry(f);
                // The grid is bound to a DataTable, which holds one row for the nest saved in
                // fill.
                DataRow row = Assert.Single(((DataTable)F<DataGrid>(f, "grid_Entry").DataSource).Rows.Cast<DataRow>());
                Assert.Equal("Nest", row["OBJECT_TYPE"]);
                Assert.Equal("Lake", F<LinkLabel>(f, "link_Entry").Text);
                f.Close();
            });
        }

        [Fact]
        public void EmptyObjectGridTakesTheFocusAndItsMenuStillOffersAdd()
        {
            Ui.Run(() =>
            {
                Form f = Open(() => SaveEntry(SaveDiary()));
                DataGrid grid = F<DataGrid>(f, "grid_Entry");
                // The grid takes focus while it is still empty, and it takes it again after the
                // entry click and a detour to the tree.
                Assert.True(grid.Focus());
                ClickFirstEntry(f);
                Assert.True(Diaries(f).Focus());
                Assert.True(grid.Focus());
                // OnPopup is called directly so the menu's enabling logic runs. Add stays enabled
                // while Edit is disabled, because the grid has no row to edit.
                Ui.Call(F<ContextMenu>(f, "ctx_EntryTable"), "OnPopup", EventArgs.Empty);
                Assert.True(F<MenuItem>(f, "ctx_AddObject2").Enabled);
                Assert.False(F<MenuItem>(f, "ctx_ObjectEdit").Enabled);
                f.Close();
            });
        }
    }
}
