/*
 * Drives the forms for an entry's objects as a user would, on a fresh database holding one entry.
 * Each test builds a form or a diary controller inside Ui.Run and registers with Ui.Answer what to
 * do when a named form opens. Only then does it make the call that shows that form. Because
 * ShowDialog blocks, the answer must already be in place. Answers for dialogs opened from inside a
 * dialog are registered inside the outer answer, just before the click that opens them. After the
 * dialog closes, the saved object is read back by the guid in the form's private object field.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CommonLibrary;
using DBLibrary;
using FieldDiary;
using FieldDiary.Tests;
using FieldDiaryData;
using FormsLibrary;
using Xunit;

namespace FormsLibrary.Tests
{
    /// <summary>
    /// J24-J35: objects of an entry, through the diary controller and the object forms.
    /// </summary>
    public class ObjectFormsTests
    {
        /// <summary>
        /// Reaches a control or private member of o by its declared name through Ui.Field, so every
        /// name used here must match the form's member names.
        /// </summary>
        static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        /// <summary>
        /// PerformClick runs the button's Click handlers just as a real click would.
        /// </summary>
        static void Click(object form, string button) { F<Button>(form, button).PerformClick(); }

        /// <summary>
        /// Every test calls this first: it wipes the database and saves one entry whose date the
        /// new objects take over.
        /// </summary>
        static Entry NewEntry()
        {
            TestDb.Fresh();
            Entry e = new Entry();
            e.EntryName = "Morning";
            e.EntryDate = new DateTime(2020, 5, 1, 6, 0, 0);
            Assert.True(e.SaveEntry());
            return e;
        }

        /// <summary>The diary controller as the main window makes it, with the entry selected.</summary>
        static DiaryTreeController Controller(Entry e, out DataGrid grid)
        {
            // The tree and grid sit on a shown form so that FindForm can reach that form later and
            // the test can close it. The grid is handed out so the results can be read from its
            // DataSource.
            TreeView tree = new TreeView();
            grid = new DataGrid();
            Form main = new Form();
            main.Controls.Add(tree);
            main.Controls.Add(grid);
            main.Show();
            // the object type icons, as many as the main window has
            ImageList types = new ImageList();
            for (int i = 0; i < 4; i++)
                types.Images.Add(new System.Drawing.Bitmap(16, 16));
            DiaryTreeController dtc = new DiaryTreeController(tree, grid, types, new LinkLabel());
            // The entry node gets a Tag with the entry's guid and the type Entry and is then
            // selected. RefreshEntry then fills the grid with one row per object of that entry.
            TreeNode node = new TreeNode(e.EntryName);
            Tag tag = new Tag();
            tag.ItemGuid = e.EntryGuid;
            tag.ItemType = typeof(Entry);
            node.Tag = tag;
            tree.Nodes.Add(node);
            tree.SelectedNode = node;
            dtc.RefreshEntry(e.EntryGuid);
            return dtc;
        }

        /// <summary>
        /// Saves a nest straight through the data class, dated like the entry, so tests have an
        /// existing object to edit or delete.
        /// </summary>
        static Nest SavedNest(Entry e, string name)
        {
            Nest n = new Nest();
            n.EntryGuid = e.EntryGuid;
            n.AnimalScienceName = name;
            n.ObjectDateTime = e.EntryDate;
            Assert.True(n.SaveNest());
            return n;
        }

        [Fact]
        public void J24_AddObjectOfChosenKindShowsInEntryGrid()
        {
            Entry e = NewEntry();
            Ui.Run(() =>
            {
                DataGrid grid;
                DiaryTreeController dtc = Controller(e, out grid);
                // The object kind dialog is answered by picking Sign. The sign form's answer is
                // registered inside it, before the OK click that opens that form.
                Ui.Answer("FormSelectObject", f =>
                {
                    F<RadioButton>(f, "rad_Sign").Checked = true;
                    Ui.Answer("FormSign", s =>
                    {
                        F<TextBox>(s, "txt_Science").Text = "Lutra lutra";
                        Click(s, "btn_Close");
                    });
                    Click(f, "btn_OK");
                });
                // AddObject comes back only after both dialogs have closed, so the grid can be
                // checked right away: one row, of type "Sign".
                dtc.AddObject();
                DataTable t = (DataTable)grid.DataSource;
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal("Sign", t.Rows[0]["OBJECT_TYPE"]);
                // Closes the main form that Controller showed, so no window outlives the test.
                grid.FindForm().Close();
            });
        }

        [Fact]
        public void J25_AnimalSightingWithUnitsAddedMovedAndRemoved()
        {
            Entry e = NewEntry();
            Ui.Run(() =>
            {
                FormSpecies form = new FormSpecies();
                // Guid.Empty as the first argument opens the form for a new object of the entry.
                // J32 passes a nest's guid there to open that saved nest.
                form.LoadData(Guid.Empty, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormSpecies", f =>
                {
                    F<TextBox>(f, "txt_Science").Text = "Corvus corax";
                    // The units grid and its buttons are on page 1 of the animal tab control.
                    F<TabControl>(f, "tabControl_Animal").SelectedIndex = 1;
                    // the empty list can be clicked into
                    F<DataGrid>(f, "grid_Units").Focus();
                    // Trace: "first" is added, then "second". Up moves "second" above "first", Yes
                    // answers the removal question, and Remove takes the still selected "second".
                    // That leaves "first" as the only unit, stored with number 1.
                    Click(f, "btn_AddUnit");
                    F<TextBox>(f, "txt_UnitDescr").Text = "first";
                    Click(f, "btn_AddUnit");
                    F<TextBox>(f, "txt_UnitDescr").Text = "second";
                    Click(f, "btn_UnitUp");
                    Ui.AnswerMessage(DialogResult.Yes);
                    Click(f, "btn_RemoveUnit");
                    Click(f, "btn_Close");
                });
                // btn_Close ends the dialog with OK and saves. WasCreated tells that a new animal
                // was written, and the animal is then read afresh by the guid in the form's animal
                // field.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.True(form.WasCreated);
                Animal a = Animal.GetAnimalByGuid(F<Animal>(form, "animal").AnimalGuid);
                Assert.Equal("Corvus corax", a.AnimalScienceName);
                DataTable units = a.GetAllAnimalUnits();
                Assert.Equal(1, units.Rows.Count);
                Assert.Equal("first", units.Rows[0]["ANIMAL_DESCR"]);
                Assert.Equal(1, units.Rows[0]["ANIMAL_UNIT_NUMBER"]);
            });
        }

        [Fact]
        public void J26_NestIsSavedWithItsFields()
        {
            Entry e = NewEntry();
            Ui.Run(() =>
            {
                FormNest form = new FormNest();
                form.LoadData(Guid.Empty, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormNest", f =>
                {
                    F<TextBox>(f, "txt_Science").Text = "Parus major";
                    // The "7" typed in the eggs box comes back as a short. The size units combo is
                    // set by the value "C", so its items must carry that code as their value.
                    F<TextBox>(f, "txt_EggsCount").Text = "7";
                    F<ComboBox>(f, "cmb_SizeUnits").SelectedValue = "C";
                    Click(f, "btn_Close");
                });
                form.ShowDialog();
                Nest n = Nest.GetNestByGuid(F<Nest>(form, "nest").NestGuid);
                Assert.Equal("Parus major", n.AnimalScienceName);
                Assert.Equal((short)7, n.EggsCount);
                Assert.Equal("C", n.SizeUnits);
                // The nest keeps the entry's time that LoadData handed in, since the form never
                // changed it.
                Assert.Equal(e.EntryDate, n.ObjectDateTime);
            });
        }

        [Fact]
        public void J27_SignIsSaved()
        {
            Entry e = NewEntry();
            Ui.Run(() =>
            {
                FormSign form = new FormSign();
                form.LoadData(Guid.Empty, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormSign", f =>
                {
                    F<TextBox>(f, "txt_Type").Text = "tracks";
                    F<TextBox>(f, "txt_Length").Text = "12";
                    // btn_Save stores the sign without closing the form and clears WasChanged.
                    // Escape then leaves without further changes.
                    Click(f, "btn_Save");
                    Assert.False(((ISightingForms)f).WasChanged);
                    Click(f, "btn_Escape");
                });
                // One message during this dialog is answered with OK. It is registered before
                // ShowDialog, which blocks until the form closes.
                Ui.AnswerMessage(DialogResult.OK);
                form.ShowDialog();
                Sign s = Sign.GetSignByGuid(F<Sign>(form, "sign").SignGuid);
                Assert.Equal("tracks", s.SignType);
                // The "12" typed into the length box is stored as 12f.
                Assert.Equal(12f, s.SignLength);
            });
        }

        [Fact]
        public void Cancel_LeavesNewObjectUnsaved()
        {
            Entry e = NewEntry();
            Ui.Run(() =>
            {
                FormSign form = new FormSign();
                form.LoadData(Guid.Empty, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormSign", f =>
                {
                    F<TextBox>(f, "txt_Type").Text = "tracks";
                    // Escape without any save closes with Cancel. WasCreated stays false and the
                    // entry has no objects.
                    Click(f, "btn_Escape");
                });
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.False(form.WasCreated);
                Assert.Equal(0, Entry.GetAllObjects(e.EntryGuid).Rows.Count);
            });
        }

        [Fact]
        public void J28_J29_UserClassAddedToListAndObjectOfItSaved()
        {
            Entry e = NewEntry();
            Ui.Run(() =>
            {
                FormSelectObject select = new FormSelectObject();
                // The selection form takes only the entry's data; it has no object guid.
                select.LoadData(e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormSelectObject", f =>
                {
                    // Picking the user kind brings the class combo into play. Its btn_EditList
                    // opens the editable list, whose Add opens an item dialog filled with "Frog".
                    // Both dialogs close with OK.
                    F<RadioButton>(f, "rad_User").Checked = true;
                    ControlComboList.ComboList classes = F<ControlComboList.ComboList>(f, "cmb_UserObjects");
                    Ui.Answer("FormEditableList", l =>
                    {
                        Ui.Answer("FormListItem", i =>
                        {
                            F<TextBox>(i, "txt_Value").Text = "Frog";
                            // Setting DialogResult on a modal form closes it with that result, so
                            // no button is clicked here.
                            i.DialogResult = DialogResult.OK;
                        });
                        Click(l, "btn_Add");
                        l.DialogResult = DialogResult.OK;
                    });
                    Click(classes, "btn_EditList");
                    // Choosing "Frog" and pressing OK opens the user object form, which btn_Close
                    // then saves.
                    classes.Value = "Frog";
                    Ui.Answer("FormUserObject", u => Click(u, "btn_Close"));
                    Click(f, "btn_OK");
                });
                select.ShowDialog();
                Assert.True(select.WasCreated);
                // The entry's only object row holds the object's guid as a string in OBJECT_GUID;
                // it is parsed back to read the user object.
                DataRow row = Entry.GetAllObjects(e.EntryGuid).Rows[0];
                UserObject uo = UserObject.GetObjectByGuid(new Guid((string)row["OBJECT_GUID"]));
                Assert.Equal("Frog", uo.UserClassName);
            });
        }

        [Fact]
        public void J30_EditObjectFromGrid()
        {
            Entry e = NewEntry();
            Animal a = new Animal();
            a.EntryGuid = e.EntryGuid;
            a.AnimalScienceName = "Corvus corax";
            Assert.True(a.Save());
            AnimalUnit u = new AnimalUnit();
            u.AnimalGuid = a.AnimalGuid;
            u.AnimalUnitNumber = 1;
            u.AnimalDescription = "adult";
            Assert.True(u.SaveAnimalUnit());
            Ui.Run(() =>
            {
                DataGrid grid;
                DiaryTreeController dtc = Controller(e, out grid);
                // Row 0 is the animal, the entry's only object, so EditObject opens the species
                // form for it.
                grid.CurrentRowIndex = 0;
                Ui.Answer("FormSpecies", f =>
                {
                    // The form opens showing the saved unit's description, so the existing units
                    // are loaded with the animal.
                    Assert.Equal("adult", F<TextBox>(f, "txt_UnitDescr").Text);
                    F<TextBox>(f, "txt_Science").Text = "Corvus corone";
                    Click(f, "btn_Close");
                });
                dtc.EditObject();
                // Once the form closes, the grid row shows the new science name in OBJECT_DESCR.
                Assert.Equal("Corvus corone", ((DataTable)grid.DataSource).Rows[0]["OBJECT_DESCR"]);
                grid.FindForm().Close();
            });
        }

        [Fact]
        public void J31_DeleteObjectFromGrid()
        {
            Entry e = NewEntry();
            Nest n = SavedNest(e, "Parus major");
            Ui.Run(() =>
            {
                DataGrid grid;
                DiaryTreeController dtc = Controller(e, out grid);
                grid.CurrentRowIndex = 0;
                // Yes answers the delete question. The row then leaves the grid and the nest
                // leaves the database.
                Ui.AnswerMessage(DialogResult.Yes);
                dtc.DeleteObject();
                Assert.Equal(0, ((DataTable)grid.DataSource).Rows.Count);
                Assert.Null(Nest.GetNestByGuid(n.NestGuid));
                grid.FindForm().Close();
            });
        }

        [Fact]
        public void J32_ObjectDateAndTimeAreSet()
        {
            Entry e = NewEntry();
            Nest n = SavedNest(e, "Parus major");
            Ui.Run(() =>
            {
                FormNest form = new FormNest();
                // The nest's guid opens the saved nest instead of a new one.
                form.LoadData(n.NestGuid, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormNest", f =>
                {
                    // The date and time controls belong to the embedded object form, not to
                    // FormNest itself.
                    FormObjectEmbedded emb = F<FormObjectEmbedded>(f, "frm_emb");
                    DateTimePicker date = F<DateTimePicker>(emb, "ctrl_Calendar");
                    ComboBox hours = F<ComboBox>(emb, "cmb_Hours");
                    // a day picked in the calendar keeps the time; leaving the picker hands it on
                    date.Focus();
                    // Trace: the new day keeps the time of day already shown, then hour 7 and
                    // minute 30 are chosen. The saved time is therefore 07:30 on the picked day.
                    date.Value = new DateTime(2021, 6, 2) + date.Value.TimeOfDay;
                    hours.Focus();
                    hours.SelectedValue = 7;
                    F<ComboBox>(emb, "cmb_Mins").SelectedValue = 30;
                    // These changes mark the form as changed, and btn_Close then writes them to
                    // the nest.
                    Assert.True(((ISightingForms)f).WasChanged);
                    Click(f, "btn_Close");
                });
                form.ShowDialog();
                Assert.Equal(new DateTime(2021, 6, 2, 7, 30, 0), Nest.GetNestByGuid(n.NestGuid).ObjectDateTime);
            });
        }

        /// <summary>A location "Lake" with a point "Oak" in it.</summary>
        static SinglePoint LakeWithOak()
        {
            // The location is saved first because the point's owner is the location's guid.
            Location l = new Location();
            l.Name = "Lake";
            Assert.True(l.Save());
            SinglePoint p = new SinglePoint();
            p.Name = "Oak";
            p.OwnerGuid = l.Guid;
            p.OwnerType = "Location";
            Assert.True(p.SavePoint());
            return p;
        }

        static LinkLabel PlaceLink(Form f)
        {
            // Returns the first link label in the place group of the embedded form, or null when
            // there is none. Its text names the chosen place.
            foreach (Control c in F<GroupBox>(F<FormObjectEmbedded>(f, "frm_emb"), "group_Place").Controls)
                if (c is LinkLabel)
                    return (LinkLabel)c;
            return null;
        }

        [Fact]
        public void J33_ObjectPlaceIsPickedFromPlacesTree()
        {
            Entry e = NewEntry();
            SinglePoint p = LakeWithOak();
            Ui.Run(() =>
            {
                FormSign form = new FormSign();
                form.LoadData(Guid.Empty, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormSign", f =>
                {
                    Ui.Answer("FormSelectLocation", s =>
                    {
                        TreeView tree = F<TreeView>(s, "tree_Places");
                        // Node 0 is Lake, the only location, and its first child is Oak.
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        Click(s, "btn_OK");
                    });
                    // btn_Select_Loc on the embedded form opens the places dialog answered just
                    // above.
                    Click(F<FormObjectEmbedded>(f, "frm_emb"), "btn_Select_Loc");
                    Assert.EndsWith(": Oak", PlaceLink(f).Text);
                    Click(f, "btn_Close");
                });
                form.ShowDialog();
                Sign s2 = Sign.GetSignByGuid(F<Sign>(form, "sign").SignGuid);
                // The sign keeps the point as its place: the point's guid with the type
                // "SinglePoint".
                Assert.Equal(p.PointGuid, s2.PlaceGuid);
                Assert.Equal("SinglePoint", s2.PlaceType);
            });
        }

        [Fact]
        public void J34_PlaceOpensFromObjectLink()
        {
            Entry e = NewEntry();
            SinglePoint p = LakeWithOak();
            // The nest is saved with the point as its place, so the form opens with a link to it.
            Nest n = new Nest();
            n.EntryGuid = e.EntryGuid;
            n.PlaceGuid = p.PointGuid;
            n.PlaceType = "SinglePoint";
            Assert.True(n.SaveNest());
            Ui.Run(() =>
            {
                FormNest form = new FormNest();
                form.LoadData(n.NestGuid, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                ArrayList seen = null;
                Ui.Answer("FormNest", f =>
                {
                    LinkLabel link = PlaceLink(f);
                    // The list Ui.Answer returns is expected to hold one entry once the link has
                    // opened the point form.
                    seen = Ui.Answer("FormPoint", pf => Click(pf, "btn_Escape"));
                    // OnLinkClicked is protected on LinkLabel, so Ui.Call invokes it by name with
                    // the label's first link, as a click on the label would.
                    Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    Click(f, "btn_Escape");
                });
                form.ShowDialog();
                Assert.Single(seen);
            });
        }

        [Fact]
        public void J35_SpeciesAddedToListAndPickedIntoNameFields()
        {
            Entry e = NewEntry();
            Ui.Run(() =>
            {
                FormSign form = new FormSign();
                form.LoadData(Guid.Empty, e.EntryGuid, e.EntryDate, Guid.Empty, "");
                Ui.Answer("FormSign", f =>
                {
                    // In the species list, Add opens the item dialog, which is filled with the
                    // Latin and common names and closed with OK. Select then copies the item into
                    // the sign form.
                    Ui.Answer("FormSpeciesList", l =>
                    {
                        Ui.Answer("FormSpeciesItem", i =>
                        {
                            ((FormSpeciesItem)i).LatinValue = "Vulpes vulpes";
                            ((FormSpeciesItem)i).CommonValue = "Red fox";
                            Click(i, "btn_OK");
                        });
                        Click(l, "btn_Add");
                        Click(l, "btn_Select");
                    });
                    Click(f, "btn_Species");
                    // The common name lands in txt_Common, and the Latin name goes to the science
                    // name checked after the save.
                    Assert.Equal("Red fox", F<TextBox>(f, "txt_Common").Text);
                    Click(f, "btn_Close");
                });
                form.ShowDialog();
                Assert.Equal("Vulpes vulpes", Sign.GetSignByGuid(F<Sign>(form, "sign").SignGuid).AnimalScienceName);
                // The species table ends with exactly one row, the one added through the list.
                Assert.Equal(1, new SpeciesListDAL().GetList("TBL_ANIMAL_SPECIES", "LATIN_NAME", "COMMON_NAME").Rows.Count);
            });
        }
    }
}
