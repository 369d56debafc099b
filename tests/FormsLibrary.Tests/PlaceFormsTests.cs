/*
 * Drives the places tree through ConstantElementsController and the place forms. Tree makes a
 * fresh database and a controller over a TreeView held in the static tree field, which Node
 * searches by text. Tests create places directly or through forms, then check both the tree nodes
 * and the stored records. Named fills in and closes any place form, and YesThenOk handles a delete
 * question plus the message that follows it. The Lic tests expect a second location, or a second
 * point, route or area under an owner that already has one, to be refused with one message and no
 * new node.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiary.Tests;
using FieldDiaryData;
using FormsLibrary;
using Xunit;

namespace FormsLibrary.Tests
{
    /// <summary>
    /// J36-J47 and the limits of the unregistered program: the places tree through
    /// ConstantElementsController and the place forms.
    /// </summary>
    public class PlaceFormsTests
    {
        /// <summary>
        /// Reaches a control or private member by its declared name through Ui.Field.
        /// </summary>
        static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

        /// <summary>
        /// PerformClick runs the button's Click handlers as a real click would.
        /// </summary>
        static void Click(object form, string button) { F<Button>(form, button).PerformClick(); }

        /// <summary>Names the new or edited place and closes its form with OK.</summary>
        static Action<Form> Named(string name)
        {
            // The action serves either as a whole Ui.Answer handler or as the last step of a
            // larger one once other fields are set, because btn_Close ends the form.
            return f =>
            {
                F<TextBox>(f, "txt_Name").Text = name;
                Click(f, "btn_Close");
            };
        }

        /// <summary>Answers a question with Yes and the message after it with OK; returns their texts.</summary>
        static ArrayList YesThenOk()
        {
            ArrayList seen = new ArrayList();
            // The answer for the following message is registered only inside the first one, so it
            // cannot catch the question itself. seen gets the two texts in the order shown.
            Ui.Answer("MessageBoxForm", m =>
            {
                seen.Add(m.Text);
                // Setting Yes before closing hands Yes back to whoever showed the question.
                m.DialogResult = DialogResult.Yes;
                m.Close();
                Ui.Answer("MessageBoxForm", i =>
                {
                    seen.Add(i.Text);
                    i.Close();
                });
            });
            return seen;
        }

        /// <summary>
        /// Shared by Tree, Node and the tests. Each call to Tree replaces it with a new view.
        /// </summary>
        static TreeView tree;

        /// <summary>A fresh database, the places tree and its controller; unregistered, as always here.</summary>
        static ConstantElementsController Tree()
        {
            TestDb.Fresh();
            // Settings.do_shoi is a static setting set to true before each controller is built; no
            // test here sets it back.
            Settings.do_shoi = true;
            ConstantElementsController cec = null;
            Ui.Run(() =>
            {
                tree = new TreeView();
                // The view and the controller are created inside Ui.Run, where all later calls on
                // them happen as well.
                cec = new ConstantElementsController(tree);
            });
            return cec;
        }

        static Location Lake()
        {
            Location l = new Location();
            l.Name = "Lake";
            Assert.True(l.Save());
            return l;
        }

        static TreeNode Node(string text)
        {
            // Searches the whole tree that Tree last made. The place names used are unique, so the
            // first match is the right node.
            return Find(tree.Nodes, text);
        }

        static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            // Pre-order search: a node is checked before its children and its children before its
            // next sibling, so "Oak" is found through Lake and then Reeds. Returns null when
            // nothing matches.
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text)
                    return n;
                TreeNode found = Find(n.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Lake with the area Reeds, the route Shore in the location and the point Oak in the area.</summary>
        static void LakeTree(ConstantElementsController cec)
        {
            // Lake gets two child nodes, Reeds and Shore, which the Lic tests count. Oak hangs
            // under Reeds, not under Lake.
            Location l = Lake();
            Area a = new Area();
            a.AreaName = "Reeds";
            a.OwnerGuid = l.Guid;
            a.OwnerType = "Location";
            Assert.True(a.SaveArea());
            Route r = new Route();
            r.RouteName = "Shore";
            r.OwnerGuid = l.Guid;
            r.OwnerType = "Location";
            Assert.True(r.SaveRoute());
            SinglePoint p = new SinglePoint();
            p.Name = "Oak";
            p.OwnerGuid = a.AreaGuid;
            p.OwnerType = "Area";
            Assert.True(p.SavePoint());
            // Guid.Empty builds the tree from the database without picking a place.
            cec.FillConstantTree(Guid.Empty);
        }

        [Fact]
        public void J36_LocationIsCreated()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                Ui.Answer("FormLocation", f =>
                {
                    // The altitude unit is chosen by the code "M", and "120" is stored as 120f.
                    F<ComboBox>(f, "cmb_AltitudeUnits").SelectedValue = "M";
                    F<TextBox>(f, "txt_Altitude").Text = "120";
                    Named("Lake")(f);
                });
                // NewLocation opens the form answered above; the new location becomes the first
                // root node.
                cec.NewLocation();
                Assert.Equal("Lake", tree.Nodes[0].Text);
                Location l = Location.GetByGuid(((Tag)tree.Nodes[0].Tag).ItemGuid);
                Assert.Equal(120f, l.Altitude);
                Assert.Equal("M", l.AltitudeUnits);
            });
        }

        [Fact]
        public void J71_StoredTimeOfALocationIsShownAgainAndKept()
        {
            ConstantElementsController cec = Tree();
            Location l = Lake();
            // Registers a user-defined field of type DateAndTime for the Location class, with a
            // new guid.
            UserDDControl.DateTimeType when = new UserDDControl.DateTimeType();
            when.TypeOfData = UserDDControl.ValueType.DateAndTime;
            UserDDControl.AbstractField field = new UserDDControl.AbstractField();
            field.FieldGuid = Guid.NewGuid();
            field.OwnerClass = "Location";
            field.FieldName = "Seen";
            field.TypeName = UserDDControl.TypeNamesTable.GetName("DateTimeType");
            field.TypeObject = when;
            Assert.True(field.Save());
            // The value is stored as the text DateTime.ToString gives in the current culture, the
            // same text compared at the end.
            string stored = new DateTime(2023, 5, 20, 6, 5, 0).ToString();
            DBLibrary.DAL.UDDDal dal = new DBLibrary.DAL.UDDDal();
            // Writes the value straight through the DAL, so the form has to read it from the
            // database.
            dal.SaveUDDData(l.Guid, field.FieldGuid, stored, null);
            string shown = null;
            Ui.Run(() =>
            {
                // As J46 shows, a guid here selects that place's node, so EditLocation opens Lake.
                cec.FillConstantTree(l.Guid);
                Ui.Answer("FormLocation", f =>
                {
                    // The "Additional" tab: the fields panel, then its Save
                    F<TabControl>(f, "tabControl_Place").SelectedIndex = 3;
                    UserDDControl.UDDControl udd = F<UserDDControl.UDDControl>(f, "ctrl_UDD");
                    // The panel keeps one editor per field in udd_hash, keyed by field guid.
                    object d = F<Hashtable>(F<UserDDControl.UDDView>(udd, "view"), "udd_hash")[field.FieldGuid];
                    // Trace: 06:05 is stored. The hour combo must sit at index 6 and the minute
                    // combo at index 5, giving "6:5", so hours and minutes are indexed from 0.
                    shown = F<ComboBox>(d, "cmb_Hours").SelectedIndex + ":" + F<ComboBox>(d, "cmb_Mins").SelectedIndex;
                    // The message that comes with the panel's Save is answered with OK.
                    Ui.AnswerMessage(DialogResult.OK);
                    Click(udd, "btn_Save");
                    Click(f, "btn_Close");
                });
                cec.EditLocation();
            });
            Assert.Equal("6:5", shown);
            // Saving without changes must write back the very same text, not a shifted time.
            Assert.Equal(stored, dal.GetFullData("Location", l.Guid).Rows[0]["field_value"]);
        }

        [Fact]
        public void J37_LocationIsRenamed()
        {
            ConstantElementsController cec = Tree();
            Location l = Lake();
            Ui.Run(() =>
            {
                cec.FillConstantTree(l.Guid);
                Ui.Answer("FormLocation", Named("Pond"));
                // EditLocation returns true after the rename, and both the node text and the
                // record show the new name.
                Assert.True(cec.EditLocation());
                Assert.Equal("Pond", tree.Nodes[0].Text);
                Assert.Equal("Pond", Location.GetByGuid(l.Guid).Name);
            });
        }

        [Fact]
        public void J38_LocationIsDeletedWithWhatHangsUnderIt()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                // The area's guid is read before the delete, because its node goes away with Lake.
                Guid area = ((Tag)Node("Reeds").Tag).ItemGuid;
                tree.SelectedNode = Node("Lake");
                ArrayList seen = YesThenOk();
                cec.DeleteLocation();
                // Two messages are expected: the question and the one after it.
                Assert.Equal(2, seen.Count);
                Assert.Empty(tree.Nodes);
                Assert.Null(Area.GetArea(area));
                // The point Oak that hung under Reeds is gone too.
                Assert.Empty(SinglePoint.GetAllPointsByOwnerForTable(area));
            });
        }

        [Fact]
        public void J39_PointIsAddedToLocationWithItsChain()
        {
            ConstantElementsController cec = Tree();
            Location l = Lake();
            Ui.Run(() =>
            {
                // Selecting Lake makes it the owner of the point NewPoint creates.
                cec.FillConstantTree(l.Guid);
                string chain = null;
                Ui.Answer("FormPoint", f =>
                {
                    // The link on the general tab shows the owner chain and ends with the
                    // location's name.
                    foreach (Control c in F<TabPage>(f, "tab_General").Controls)
                        if (c is LinkLabel)
                            chain = c.Text;
                    F<TextBox>(f, "txt_LatDeg").Text = "55";
                    F<ComboBox>(f, "cmb_LatDir").SelectedValue = "N";
                    Named("Oak")(f);
                });
                cec.NewPoint();
                Assert.EndsWith(": Lake", chain);
                SinglePoint p = SinglePoint.GetByGuid(((Tag)Node("Oak").Tag).ItemGuid);
                Assert.Equal(55f, p.LatitudeDegrees);
                Assert.Equal("N", p.LatitudeDirection);
                // As the first point of its owner, Oak gets number 1.
                Assert.Equal(1, p.PointNumber);
            });
        }

        [Fact]
        public void J40_PointIsRenamedAndDeleted()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                tree.SelectedNode = Node("Oak");
                // The guid is kept so the record can be checked after the rename and after the
                // delete.
                Guid point = ((Tag)tree.SelectedNode.Tag).ItemGuid;
                Ui.Answer("FormPoint", Named("Birch"));
                Assert.True(cec.EditPoint());
                Assert.Equal("Birch", SinglePoint.GetByGuid(point).Name);
                YesThenOk();
                cec.DeletePoint();
                Assert.Null(Node("Birch"));
                Assert.Null(SinglePoint.GetByGuid(point));
            });
        }

        [Fact]
        public void J41_RouteIsAddedToArea()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                tree.SelectedNode = Node("Reeds");
                Ui.Answer("FormRoute", f =>
                {
                    // "300" in the length box is stored as 300f.
                    F<TextBox>(f, "txt_Length").Text = "300";
                    Named("Path")(f);
                });
                cec.NewRoute();
                // With Reeds selected, the new route lands under the area, not under the location.
                Assert.Equal("Reeds", Node("Path").Parent.Text);
                Assert.Equal(300f, Route.GetRoute(((Tag)Node("Path").Tag).ItemGuid).RouteLength);
            });
        }

        [Fact]
        public void J42_RouteIsRenamedAndDeleted()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                tree.SelectedNode = Node("Shore");
                Guid route = ((Tag)tree.SelectedNode.Tag).ItemGuid;
                Ui.Answer("FormRoute", Named("Bank"));
                Assert.True(cec.EditRoute());
                // The selected node's text changes in place after the edit.
                Assert.Equal("Bank", tree.SelectedNode.Text);
                YesThenOk();
                cec.DeleteRoute();
                Assert.Null(Node("Bank"));
                Assert.Null(Route.GetRoute(route));
            });
        }

        [Fact]
        public void J43_AreaIsAddedToLocation()
        {
            ConstantElementsController cec = Tree();
            Location l = Lake();
            Ui.Run(() =>
            {
                cec.FillConstantTree(l.Guid);
                Ui.Answer("FormArea", f =>
                {
                    F<TextBox>(f, "txt_Square").Text = "2";
                    // The area unit is chosen by the code "H", and "2" is stored as 2f.
                    F<ComboBox>(f, "cmb_SquareUnits").SelectedValue = "H";
                    Named("Reeds")(f);
                });
                cec.NewArea();
                Area a = Area.GetArea(((Tag)Node("Reeds").Tag).ItemGuid);
                Assert.Equal(2f, a.Square);
                Assert.Equal("H", a.SquareUnits);
                // The new area's owner is the selected location.
                Assert.Equal(l.Guid, a.OwnerGuid);
            });
        }

        [Fact]
        public void J44_AreaIsRenamedAndDeletedWithItsPoint()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                tree.SelectedNode = Node("Reeds");
                Guid area = ((Tag)tree.SelectedNode.Tag).ItemGuid;
                Ui.Answer("FormArea", Named("Sedge"));
                Assert.True(cec.EditArea());
                Assert.Equal("Sedge", tree.SelectedNode.Text);
                YesThenOk();
                cec.DeleteArea();
                Assert.Null(Node("Sedge"));
                Assert.Null(Area.GetArea(area));
                // Deleting the area also removes the point Oak that hung under it.
                Assert.Empty(SinglePoint.GetAllPointsByOwnerForTable(area));
            });
        }

        [Fact]
        public void J45_ParentLocationOpensFromPointForm()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                tree.SelectedNode = Node("Oak");
                LinkLabel lake = null;
                Ui.Answer("FormPoint", f =>
                {
                    // The chain link ending in ": Lake" is the one that opens the location.
                    foreach (Control c in F<TabPage>(f, "tab_General").Controls)
                        if (c is LinkLabel && c.Text.EndsWith(": Lake"))
                            lake = (LinkLabel)c;
                    // The location form opened from the link renames the location, and the point
                    // form's link then shows the new name.
                    Ui.Answer("FormLocation", Named("Pond"));
                    Ui.Call(lake, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(lake.Links[0]));
                    Click(f, "btn_Escape");
                });
                cec.EditPoint();
                Assert.EndsWith(": Pond", lake.Text);
            });
        }

        [Fact]
        public void J46_TreeRefreshShowsAndSelectsNewPlace()
        {
            ConstantElementsController cec = Tree();
            Location l = Lake();
            Ui.Run(() =>
            {
                cec.FillConstantTree(Guid.Empty);
                SinglePoint p = new SinglePoint();
                p.Name = "Oak";
                p.OwnerGuid = l.Guid;
                p.OwnerType = "Location";
                // The point is saved after the tree was built, so it shows up only once
                // FillConstantTree runs again with its guid, which also selects it.
                Assert.True(p.SavePoint());
                cec.FillConstantTree(p.PointGuid);
                Assert.Equal("Oak", tree.SelectedNode.Text);
                Assert.Equal(typeof(SinglePoint), ((Tag)tree.SelectedNode.Tag).ItemType);
            });
        }

        [Fact]
        public void J47_AreaBiotopeCopiedAndPlantsAddedMovedRemoved()
        {
            ConstantElementsController cec = Tree();
            Location l = Lake();
            Biotope meadow = new Biotope();
            meadow.BiotopeName = "Meadow";
            Assert.True(meadow.Save());
            PlantUnit poa = new PlantUnit();
            poa.OwnerGuid = meadow.BiotopeGuid;
            poa.PlantNumber = 1;
            poa.LatinName = "Poa pratensis";
            Assert.True(poa.SavePlant());
            Ui.Run(() =>
            {
                cec.FillConstantTree(l.Guid);
                Ui.Answer("FormArea", f =>
                {
                    // Page 1 of the place tab control holds the biotope control.
                    F<TabControl>(f, "tabControl_Place").SelectedIndex = 1;
                    ControlBiotope b = F<ControlBiotope>(f, "ctrl_Biotope");
                    // The biotope combo's values are guid strings.
                    F<ComboBox>(b, "cmb_Biotopes").SelectedValue = meadow.BiotopeGuid.ToString();
                    // Cloning copies the chosen biotope into the area, its name and its plants.
                    Click(b, "btn_Clone");
                    Assert.Equal("Meadow", F<TextBox>(b, "txt_Name").Text);
                    // Trace: the clone brings Poa as plant 1. Add creates Carex and Up moves it
                    // first, so the editor still shows Carex. The second Add creates a blank
                    // plant, which the remove answered with Yes takes away again. Saved order:
                    // Carex, then Poa.
                    Click(b, "btn_AddPlant");
                    F<TextBox>(b, "txt_Latin").Text = "Carex nigra";
                    Click(b, "btn_PlantUp");
                    Assert.Equal("Carex nigra", F<TextBox>(b, "txt_Latin").Text);
                    Click(b, "btn_AddPlant");
                    Ui.AnswerMessage(DialogResult.Yes);
                    Click(b, "btn_RemovePlant");
                    Named("Reeds")(f);
                });
                cec.NewArea();
                Area a = Area.GetArea(((Tag)Node("Reeds").Tag).ItemGuid);
                Biotope b2 = Biotope.GetByGuid(a.BiotopeGuid);
                Assert.Equal("Meadow", b2.BiotopeName);
                DataTable plants = b2.GetAllPlants();
                Assert.Equal(2, plants.Rows.Count);
                Assert.Equal("Carex nigra", plants.Rows[0]["LATIN_NAME"]);
                Assert.Equal("Poa pratensis", plants.Rows[1]["LATIN_NAME"]);
            });
        }

        static void AssertLimit(ArrayList seen)
        {
            // The single recorded message must be the product name joined by "|" to the localized
            // UnregisteredLimit text.
            Assert.Equal(Application.ProductName + "|" + LocalManager.GetString("UnregisteredLimit"), Assert.Single(seen));
        }

        [Fact]
        public void Lic_SecondLocationIsRefused()
        {
            ConstantElementsController cec = Tree();
            // One location already exists before the refused attempt.
            Lake();
            Ui.Run(() =>
            {
                // Only the refusal message is answered; no location form is expected to open.
                ArrayList seen = Ui.AnswerMessage(DialogResult.OK);
                cec.NewLocation();
                AssertLimit(seen);
                // The database still holds just the one location.
                Assert.Single(Location.GetAllLocations());
            });
        }

        [Fact]
        public void Lic_SecondPointOfOwnerIsRefused()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                // Oak is selected; Reeds, its owner, already holds one point and must still have
                // just that one.
                tree.SelectedNode = Node("Oak");
                ArrayList seen = Ui.AnswerMessage(DialogResult.OK);
                cec.NewPoint();
                AssertLimit(seen);
                Assert.Single(Node("Reeds").Nodes);
            });
        }

        [Fact]
        public void Lic_SecondRouteOfOwnerIsRefused()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                tree.SelectedNode = Node("Shore");
                ArrayList seen = Ui.AnswerMessage(DialogResult.OK);
                cec.NewRoute();
                AssertLimit(seen);
                // Lake still holds only Reeds and Shore.
                Assert.Equal(2, Node("Lake").Nodes.Count);
            });
        }

        [Fact]
        public void Lic_SecondAreaOfLocationIsRefused()
        {
            ConstantElementsController cec = Tree();
            Ui.Run(() =>
            {
                LakeTree(cec);
                // Lake is selected and already owns the area Reeds, so a second area is refused
                // and Lake keeps its two children.
                tree.SelectedNode = Node("Lake");
                ArrayList seen = Ui.AnswerMessage(DialogResult.OK);
                cec.NewArea();
                AssertLimit(seen);
                Assert.Equal(2, Node("Lake").Nodes.Count);
            });
        }
    }
}
