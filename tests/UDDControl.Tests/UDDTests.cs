/*
 * Tests for the user-defined fields screens, covering the field list and edit dialogs, the panel
 * that shows the fields, and the byte form of each field type. Each test starts from a fresh
 * database and sets up fields directly with AbstractField.Save or through the dialogs. After the
 * UI work it reads the stored metadata and values back through UDDDal. UI steps run inside Ui.Run,
 * and private controls are reached by field name through Ui.Field. A modal dialog is handled by a
 * callback registered with Ui.Answer before the click that opens it. Message boxes are answered by
 * Ui.AnswerMessage, whose returned list the tests check for the messages shown.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DBLibrary.DAL;
using FieldDiary.Tests;
using Xunit;

namespace UserDDControl.Tests
{
    /// <summary>
    /// User-defined fields of an object class, used through UDDControl, FormUDDList and FormUDDEdit.
    /// </summary>
    public class UDDTests : IDisposable
    {
        /// <summary>
        /// Every field in these tests belongs to this one class, and Fields() and GetMetaByClass
        /// read them back by it.
        /// </summary>
        const string Cls = "Birds";
        /// <summary>
        /// One owner object for the whole run, so the panels built by Host and the list built by
        /// List read and write the same stored values.
        /// </summary>
        static readonly Guid Owner = Guid.NewGuid();
        /// <summary>
        /// The order matters: J66 adds fields in this order and expects field i+1 to be Types[i].
        /// Each entry is also the class name of a type object and the suffix of a radio button
        /// "rad_" + type.
        /// </summary>
        static readonly string[] Types = { "StringType", "BoolType", "CharType", "DateTimeType", "FileType", "FloatType", "IntType", "ListType" };
        /// <summary>
        /// Reads the database directly after the UI has done its work, so assertions do not depend
        /// on what the forms display.
        /// </summary>
        readonly UDDDal dal = new UDDDal();

        /// <summary>
        /// xUnit builds a new instance for every test method, so each test begins on a freshly
        /// prepared database.
        /// </summary>
        public UDDTests()
        {
            TestDb.Fresh();
        }

        /// <summary>
        /// The open forms are copied into an ArrayList first, because disposing a form removes it
        /// from Application.OpenForms while it is being enumerated.
        /// </summary>
        public void Dispose()
        {
            // Forms left open neither answer for the next test nor hold the test process at its end
            Ui.Run(() => { foreach (Form f in new ArrayList(Application.OpenForms)) f.Dispose(); });
        }

        /// <summary>
        /// Writes a field's metadata without any UI. TypeName comes from the runtime class name,
        /// e.g. new IntType() gives "IntType". The returned guid is the key that FieldControls uses
        /// for the field's control, and Assert.True fails the test at once if the save fails.
        /// </summary>
        static Guid Define(int number, string name, object type)
        {
            AbstractField f = new AbstractField();
            f.FieldGuid = Guid.NewGuid();
            f.OwnerClass = Cls;
            f.Number = number;
            f.FieldName = name;
            f.TypeName = TypeNamesTable.GetName(type.GetType().Name);
            f.TypeObject = type;
            Assert.True(f.Save());
            return f.FieldGuid;
        }

        /// <summary>
        /// Builds "number name," pairs in the order the rows come back, e.g. fields A, B and C give
        /// "1 A,2 B,3 C,". The renumbering and move tests compare against such strings.
        /// </summary>
        string Fields()
        {
            string s = "";
            foreach (DataRow r in dal.GetMetaByClass(Cls).Rows)
                s += r["field_number"] + " " + r["field_name"] + ",";
            return s;
        }

        /// <summary>
        /// Rebuilds the type object from the parameters_info bytes of a metadata row, to check
        /// defaults and items that the dialogs saved.
        /// </summary>
        static object TypeObject(DataRow r)
        {
            AbstractField f = new AbstractField();
            f.UnpackFromBytes((byte[])r["parameters_info"]);
            return f.TypeObject;
        }

        /// <summary>
        /// The control is added to a shown form before LoadData fills it for the shared class and
        /// owner. Calling Host a second time builds a new panel that reads the stored values back.
        /// </summary>
        static UDDControl Host()
        {
            Form host = new Form();
            host.ClientSize = new Size(520, 700);
            UDDControl c = new UDDControl();
            host.Controls.Add(c);
            host.Show();
            c.LoadData(Cls, Owner);
            return c;
        }

        /// <summary>
        /// The panel's view keeps one control per field in udd_hash, keyed by the field guid that
        /// Define returns.
        /// </summary>
        static Hashtable FieldControls(UDDControl c)
        {
            return Ui.Field<Hashtable>(Ui.Field<UDDView>(c, "view"), "udd_hash");
        }

        /// <summary>
        /// Opens the field list without a modal loop for the shared owner and class, so the tests
        /// can click its buttons directly.
        /// </summary>
        static FormUDDList List()
        {
            FormUDDList f = new FormUDDList();
            f.Init(Owner, Cls, "");
            f.Show();
            return f;
        }

        /// <summary>
        /// When the button opens a modal dialog, PerformClick returns only after that dialog
        /// closes, so its Ui.Answer callback must already be registered.
        /// </summary>
        static void Click(object owner, string button)
        {
            Ui.Field<Button>(owner, button).PerformClick();
        }

        [Fact]
        public void J65_EditButtonOpensTheFieldListOfTheClass()
        {
            // btn_Edit opens the field list; column 1 of the grid's first row is expected to hold
            // the field name, and btn_Escape closes the list so the click returns.
            Ui.Run(() =>
            {
                Define(1, "Colour", new StringType());
                UDDControl c = Host();
                string shown = null;
                Ui.Answer("FormUDDList", f =>
                {
                    shown = (string)Ui.Field<DataGrid>(f, "grid_Fields")[0, 1];
                    Click(f, "btn_Escape");
                });
                Click(c, "btn_Edit");
                Assert.Equal("Colour", shown);
            });
        }

        [Fact]
        public void J66_AddAFieldOfEachType()
        {
            Ui.Run(() =>
            {
                FormUDDList list = List();
                // Each pass registers the answer for the edit dialog before btn_New opens it.
                // Checking the radio button swaps the embedded type form, which is cast to Form to
                // reach its own controls.
                foreach (string type in Types)
                {
                    Ui.Answer("FormUDDEdit", e =>
                    {
                        Ui.Field<TextBox>(e, "txt_FieldName").Text = "f" + type;
                        Ui.Field<RadioButton>(e, "rad_" + type).Checked = true;
                        Form typeForm = (Form)Ui.Field<ITypeForm>(e, "embedded_form");
                        // Only IntType and ListType get non-default settings, and these are
                        // checked against rows 6 and 7 after the loop.
                        if (type == "IntType")
                            Ui.Field<NumericUpDown>(typeForm, "num_Default").Value = 7;
                        if (type == "ListType")
                        {
                            Ui.Field<TextBox>(typeForm, "txt_Item").Text = "nest";
                            Click(typeForm, "btn_Add");
                        }
                        Click(e, "btn_OK");
                    });
                    Click(list, "btn_New");
                }
            });
            DataTable meta = dal.GetMetaByClass(Cls);
            // Fields added one after another through btn_New are numbered 1 to 8 in the order of
            // Types.
            Assert.Equal(8, meta.Rows.Count);
            for (int i = 0; i < 8; i++)
            {
                Assert.Equal(i + 1, meta.Rows[i]["field_number"]);
                Assert.Equal("f" + Types[i], meta.Rows[i]["field_name"]);
                Assert.Equal(TypeNamesTable.GetName(Types[i]), meta.Rows[i]["field_type"]);
                Assert.Equal(Types[i], TypeObject(meta.Rows[i]).GetType().Name);
            }
            // Index 6 is IntType and index 7 is ListType in Types, so these rows carry the default
            // 7 and the item "nest".
            Assert.Equal(7, ((IntType)TypeObject(meta.Rows[6])).DefaultValue);
            Assert.Equal(new[] { "nest" }, ((ListType)TypeObject(meta.Rows[7])).Items);
        }

        [Fact]
        public void J67_EditAField()
        {
            // The field starts with default "grey". As the list's only row, it is the one that
            // btn_Edit opens, and both its name and its default are changed.
            StringType t = new StringType();
            t.DefaultValue = "grey";
            Define(1, "Colour", t);
            Ui.Run(() =>
            {
                FormUDDList list = List();
                Ui.Answer("FormUDDEdit", e =>
                {
                    Ui.Field<TextBox>(e, "txt_FieldName").Text = "Plumage";
                    Ui.Field<TextBox>((Form)Ui.Field<ITypeForm>(e, "embedded_form"), "txt_Default").Text = "brown";
                    Click(e, "btn_OK");
                });
                Click(list, "btn_Edit");
            });
            // Renaming keeps the field's number 1.
            Assert.Equal("1 Plumage,", Fields());
            Assert.Equal("brown", ((StringType)TypeObject(dal.GetMetaByClass(Cls).Rows[0])).DefaultValue);
        }

        [Fact]
        public void J68_DeleteAFieldAndTheRestAreRenumbered()
        {
            // Row 1 selects B. The confirmation is answered Yes, and its text must name the field
            // in quotes. C's number then drops from 3 to 2.
            Define(1, "A", new StringType());
            Define(2, "B", new IntType());
            Define(3, "C", new BoolType());
            ArrayList asked = null;
            Ui.Run(() =>
            {
                FormUDDList list = List();
                Ui.Field<DataGrid>(list, "grid_Fields").CurrentRowIndex = 1;
                asked = Ui.AnswerMessage(DialogResult.Yes);
                Click(list, "btn_Remove");
            });
            Assert.Contains("\"B\"", (string)asked[0]);
            Assert.Equal("1 A,2 C,", Fields());
        }

        [Fact]
        public void J69_MoveAFieldUpAndDown()
        {
            Define(1, "A", new StringType());
            Define(2, "B", new StringType());
            Define(3, "C", new StringType());
            Ui.Run(() =>
            {
                FormUDDList list = List();
                DataGrid grid = Ui.Field<DataGrid>(list, "grid_Fields");
                // Trace: with row 2 (C) selected, Up swaps it with B to give A,C,B, and the
                // selection follows C to row 1. Then with row 0 (A) selected, Down swaps it with C
                // to give C,A,B.
                grid.CurrentRowIndex = 2;
                Click(list, "btn_Up");
                Assert.Equal("1 A,2 C,3 B,", Fields());
                Assert.Equal(1, grid.CurrentRowIndex);
                grid.CurrentRowIndex = 0;
                Click(list, "btn_Down");
                Assert.Equal("1 C,2 A,3 B,", Fields());
            });
        }

        [Fact]
        public void J70_SetTheTitleOfThePanel()
        {
            // The title typed in the list shows on the panel label once the list closes, and it is
            // stored per class.
            Ui.Run(() =>
            {
                UDDControl c = Host();
                Ui.Answer("FormUDDList", f =>
                {
                    Ui.Field<TextBox>(f, "txt_Title").Text = "Breeding";
                    Click(f, "btn_Close");
                });
                Click(c, "btn_Edit");
                Assert.Equal("Breeding", Ui.Field<Label>(c, "lab_Title").Text);
            });
            Assert.Equal("Breeding", dal.GetUDDTitleByClass(Cls));
        }

        [Fact]
        public void J71_ValuesOfEachTypeAreFoundAgainAfterReopening()
        {
            // DateAndTime makes the field show hour and minute lists beside the date. The expected
            // strings use the current culture's ToString for the date and the float, so they match
            // whatever the culture is.
            DateTimeType when = new DateTimeType();
            when.TypeOfData = ValueType.DateAndTime;
            ListType list = new ListType();
            list.Items.Add("a");
            list.Items.Add("b");
            Guid[] g = { Define(1, "S", new StringType()), Define(2, "B", new BoolType()), Define(3, "C", new CharType()),
                Define(4, "D", when), Define(5, "F", new FloatType()), Define(6, "I", new IntType()), Define(7, "L", list) };
            // Trace of the expected values: combo index 0 of the bool field reads "True", hour
            // index 13 and minute index 45 give 13:45 on 17 May 2020, and list index 1 gives "b".
            string[] expected = { "abc", "True", "z", new DateTime(2020, 5, 17, 13, 45, 0).ToString(), 2.5f.ToString(), "4", "b" };
            Ui.Run(() =>
            {
                UDDControl c = Host();
                Hashtable h = FieldControls(c);
                Ui.Field<TextBox>(h[g[0]], "txt").Text = "abc";
                Ui.Field<ComboBox>(h[g[1]], "cmb").SelectedIndex = 0;
                Ui.Field<TextBox>(h[g[2]], "char_txt").Text = "z";
                Ui.Field<DateTimePicker>(h[g[3]], "dt").Value = new DateTime(2020, 5, 17);
                Ui.Field<ComboBox>(h[g[3]], "cmb_Hours").SelectedIndex = 13;
                Ui.Field<ComboBox>(h[g[3]], "cmb_Mins").SelectedIndex = 45;
                Ui.Field<TextBox>(h[g[4]], "txt").Text = 2.5f.ToString();
                Ui.Field<NumericUpDown>(h[g[5]], "num").Text = "4"; // typed: one key
                Ui.Field<ComboBox>(h[g[6]], "cmb").SelectedIndex = 1;
                // Saving is expected to show exactly one message, which is answered OK.
                ArrayList saved = Ui.AnswerMessage(DialogResult.OK);
                Click(c, "btn_Save");
                Assert.Single(saved);

                // A second panel loads from the database, so the values it reports must have come
                // from the save.
                h = FieldControls(Host());
                for (int i = 0; i < g.Length; i++)
                {
                    string val;
                    byte[] adv;
                    ((IAbstractControl)h[g[i]]).UserValue(out val, out adv);
                    Assert.Equal(expected[i], val);
                }
            });
        }

        [Fact]
        public void J66_J67_FirstPaneTakesInput()
        {
            // Eggs is stored as field 1. The new-field dialog opens on the text pane, and the
            // value typed there must be saved as the default of field 2, Colour.
            Define(1, "Eggs", new IntType());
            bool[] usable = new bool[2];
            Ui.Run(() =>
            {
                FormUDDList list = List();
                Ui.Answer("FormUDDEdit", e =>
                {
                    TextBox box = Ui.Field<TextBox>((Form)Ui.Field<ITypeForm>(e, "embedded_form"), "txt_Default");
                    usable[0] = box.Enabled;
                    Ui.Field<TextBox>(e, "txt_FieldName").Text = "Colour";
                    box.Text = "grey";
                    Click(e, "btn_OK");
                });
                Click(list, "btn_New");
                // btn_Edit then opens Eggs, so its dialog shows the whole-number pane. Its input
                // must be enabled too, and the dialog is cancelled without saving.
                Ui.Answer("FormUDDEdit", e =>
                {
                    usable[1] = Ui.Field<NumericUpDown>((Form)Ui.Field<ITypeForm>(e, "embedded_form"), "num_Default").Enabled;
                    Click(e, "btn_Cancel");
                });
                Click(list, "btn_Edit");
            });
            Assert.Equal(new[] { true, true }, usable);
            Assert.Equal("grey", ((StringType)TypeObject(dal.GetMetaByClass(Cls).Rows[1])).DefaultValue);
        }

        [Fact]
        public void J66_J67_TypedWholeNumberDefaultIsKept()
        {
            int[] kept = new int[2];
            Ui.Run(() =>
            {
                FormUDDList list = List();
                // "5" is typed into a new field, and "7" then replaces it through btn_Edit on that
                // same field. Both values are set through Text rather than Value, and each one is
                // read back from row 0 right after its click.
                foreach (string typed in new[] { "5", "7" })
                {
                    Ui.Answer("FormUDDEdit", e =>
                    {
                        Ui.Field<TextBox>(e, "txt_FieldName").Text = "Eggs";
                        Ui.Field<RadioButton>(e, "rad_IntType").Checked = true;
                        Ui.Field<NumericUpDown>((Form)Ui.Field<ITypeForm>(e, "embedded_form"), "num_Default").Text = typed;
                        Click(e, "btn_OK");
                    });
                    Click(list, typed == "5" ? "btn_New" : "btn_Edit");
                    kept[typed == "5" ? 0 : 1] = ((IntType)TypeObject(dal.GetMetaByClass(Cls).Rows[0])).DefaultValue;
                }
            });
            Assert.Equal(new[] { 5, 7 }, kept);
        }

        [Fact]
        public void J7_FieldDialogsAreDisposedWhenClosed()
        {
            Form list = null, edit = null;
            Ui.Run(() =>
            {
                UDDControl c = Host();
                // The edit dialog opens from inside the list, so its answer is registered within
                // the list's callback, before btn_New.
                Ui.Answer("FormUDDList", l =>
                {
                    list = l;
                    Ui.Answer("FormUDDEdit", e =>
                    {
                        edit = e;
                        Ui.Field<TextBox>(e, "txt_FieldName").Text = "Weight";
                        Ui.Field<RadioButton>(e, "rad_FloatType").Checked = true;
                        TextBox box = Ui.Field<TextBox>((Form)Ui.Field<ITypeForm>(e, "embedded_form"), "txt_Default");
                        // Not a number: the warning's owner is the dialog
                        box.Text = "x";
                        Ui.AnswerMessage(DialogResult.OK);
                        Click(e, "btn_OK");
                        // The warning is answered OK and leaves the dialog open, so a valid value
                        // can be entered and confirmed.
                        box.Text = "2";
                        Click(e, "btn_OK");
                    });
                    Click(l, "btn_New");
                    Click(l, "btn_Close");
                });
                Click(c, "btn_Edit");
            });
            // Finalized instead at exit, they lay themselves out with fonts already gone
            Assert.True(edit.IsDisposed && list.IsDisposed);
        }

        [Fact]
        public void J72_FileIsCopiedSavedAsAndRemoved()
        {
            // Target is deleted first, so reading it later proves that Save As wrote it.
            Guid field = Define(1, "Photo", new FileType());
            string src = Path.Combine(Path.GetTempPath(), "udd-photo.txt");
            string target = Path.Combine(Path.GetTempPath(), "udd-saved.txt");
            File.WriteAllText(src, "feathers");
            File.Delete(target);
            Guid copy = Guid.Empty;
            DBLibrary.UserFilesDAL files = new DBLibrary.UserFilesDAL();
            Ui.Run(() =>
            {
                object control = FieldControls(Host())[field];
                // Browse takes the file from the answered file dialog and answers its message with
                // OK. It stores a copy named by a new guid under the application's Documents/UDD
                // folder, saves the file name as the field value, and adds one record to the user
                // files table.
                Ui.AnswerFileDialog(src);
                Ui.AnswerMessage(DialogResult.OK);
                Click(control, "btn_Browse");
                copy = Ui.Field<Guid>(control, "file_guid");
                string stored = Path.Combine(Application.StartupPath, "Documents", "UDD", copy.ToString());
                Assert.Equal("feathers", File.ReadAllText(stored));
                Assert.Equal("udd-photo.txt", dal.GetFullData(Cls, Owner).Rows[0]["field_value"]);
                Assert.Equal(1, files.GetFile(copy).Rows.Count);
                // the stored copy is found, and the user is sent to Save As
                ArrayList open = Ui.AnswerMessage(DialogResult.OK);
                Click(control, "btn_Open");
                Assert.Contains(CommonLibrary.LocalManager.GetString("SaveAtFirst"), (string)Assert.Single(open));

                Ui.AnswerFileDialog(target);
                Ui.AnswerMessage(DialogResult.OK);
                Click(control, "btn_SaveAs");
                Assert.Equal("feathers", File.ReadAllText(target));

                ArrayList deleted = null;
                // Removal asks through a MessageBoxForm. Its callback registers the answer for the
                // following message and then closes the form with Yes.
                Ui.Answer("MessageBoxForm", f =>
                {
                    deleted = Ui.AnswerMessage(DialogResult.OK);
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                });
                Click(control, "btn_Remove");
                Assert.Single(deleted);
                // After removal the stored copy, the field value and the file record are all gone.
                Assert.False(File.Exists(stored));
            });
            Assert.Equal(DBNull.Value, dal.GetFullData(Cls, Owner).Rows[0]["field_value"]);
            Assert.Equal(0, files.GetFile(copy).Rows.Count);
        }

        [Fact]
        public void J72_PathOnlyFileKeepsItsPathAndAVanishedOneIsNotOpened()
        {
            // With SaveOnlyPath set, Browse saves the full source path as the value and makes no
            // copy, so file_guid stays empty.
            FileType type = new FileType();
            type.SaveOnlyPath = true;
            Guid field = Define(1, "Report", type);
            string src = Path.Combine(Path.GetTempPath(), "udd-report.txt");
            File.WriteAllText(src, "nest");
            Ui.Run(() =>
            {
                object control = FieldControls(Host())[field];
                Ui.AnswerFileDialog(src);
                Ui.AnswerMessage(DialogResult.OK);
                Click(control, "btn_Browse");
                Assert.Equal(src, dal.GetFullData(Cls, Owner).Rows[0]["field_value"]);
                Assert.Equal(Guid.Empty, Ui.Field<Guid>(control, "file_guid"));
                // An existing file goes to the shell without a message (Mono's shell opens no documents,
                // the code swallows that); a vanished one is refused
                Click(control, "btn_Open");
                File.Delete(src);
                // Once the file is deleted, Open shows exactly one message instead of opening it.
                ArrayList refused = Ui.AnswerMessage(DialogResult.OK);
                Click(control, "btn_Open");
                Assert.Single(refused);
            });
        }

        [Fact]
        public void TypeObjectsComeBackFromTheirBytes()
        {
            // Every field type is set to non-default values, so a round trip that lost a property
            // would fail the comparison.
            StringType s = new StringType(); s.DefaultValue = "x";
            BoolType b = new BoolType(); b.DefaultValue = true;
            CharType c = new CharType(); c.DefaultChar = 'q';
            DateTimeType d = new DateTimeType(); d.TypeOfData = ValueType.TimeOnly; d.SetFullDefault(new DateTime(2021, 3, 4, 5, 6, 0));
            FileType f = new FileType(); f.DefaultDirectory = "/tmp"; f.SaveOnlyPath = true;
            FloatType fl = new FloatType(); fl.DefaultValue = 1.5f;
            IntType i = new IntType(); i.DefaultValue = -3;
            ListType l = new ListType(); l.Items.Add("a"); l.Items.Add("b");
            object[] types = { s, b, c, d, f, fl, i, l };
            Ui.Run(() =>
            {
                // Each type object is packed and unpacked into a new field. The class and every
                // public property must come back equal.
                foreach (object t in types)
                {
                    AbstractField field = new AbstractField();
                    field.TypeObject = t;
                    AbstractField back = new AbstractField();
                    back.UnpackFromBytes(field.PackIntoBytes());
                    Assert.Equal(t.GetType(), back.TypeObject.GetType());
                    foreach (System.Reflection.PropertyInfo p in t.GetType().GetProperties())
                        Assert.Equal(p.GetValue(t, null), p.GetValue(back.TypeObject, null));
                }
                // No bytes: a text field; bytes of a type outside the field types: refused, with a message
                AbstractField empty = new AbstractField();
                // The same field is reused: first it unpacks no bytes, then it unpacks the bytes
                // of an ArrayList, which must give one message and leave it holding a StringType.
                empty.UnpackFromBytes(new byte[0]);
                Assert.IsType<StringType>(empty.TypeObject);
                AbstractField foreign = new AbstractField();
                foreign.TypeObject = new ArrayList();
                byte[] bytes = foreign.PackIntoBytes();
                ArrayList error = Ui.AnswerMessage(DialogResult.OK);
                empty.UnpackFromBytes(bytes);
                Assert.Single(error);
                Assert.IsType<StringType>(empty.TypeObject);
            });
        }
    }
}
