/*
 * Checks the database's stored procedures through the DAL classes that call them, each test on a
 * freshly made database. Helpers insert places, diaries, entries and objects with fixed notes
 * bytes and a fixed timestamp. Scalar then runs ad hoc SQL through the shared connection to count
 * rows or read single columns. The tests cover saves that insert and then update, deletes that
 * cascade to what hangs underneath, and moving and renumbering of ordered rows. They also cover
 * place chains and owners, listings, the error log, the species list and user-defined field
 * values.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using DBLibrary.DAL;
using FieldDiary.Tests;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace DBLibrary.Tests
{
    /// <summary>
    /// The stored procedures of the script, each through the DAL method that calls it.
    /// </summary>
    public class ProcedureTests
    {
        /// <summary>
        /// Three bytes, so stored content can be compared byte for byte after a round trip and told
        /// apart from null.
        /// </summary>
        static readonly byte[] Notes = { 1, 2, 3 };
        /// <summary>
        /// A fixed timestamp, whole to the second, so values read back compare equal and header
        /// rows can be matched on object_datetime.
        /// </summary>
        static readonly DateTime Now = new DateTime(2024, 5, 1, 10, 30, 0);

        public ProcedureTests()
        {
            // xUnit makes a new instance for each test, so every test starts on a fresh database.
            TestDb.Fresh();
        }

        static object Scalar(string sql, params object[] values)
        {
            DBConnection.Connect();
            try
            {
                FbCommand c = new FbCommand(sql, DBConnection.Connection);
                for (int i = 0; i < values.Length; i++)
                    c.Parameters.Add("@p" + i, values[i] is Guid ? values[i].ToString() : values[i]);
                return c.ExecuteScalar();
            }
            finally
            {
                DBConnection.Disconnect();
            }
        }

        static long Count(string table, string where, params object[] values)
        {
            // count(*) comes back as a long, which is why callers compare with 1L and 0L.
            return (long)Scalar("select count(*) from " + table + " where " + where, values);
        }

        static int Number(string table, string column, string key, Guid g)
        {
            // The number columns are read as int, and the guid key is the only parameter.
            return (int)Scalar("select " + column + " from " + table + " where " + key + " = @p0", g);
        }

        /// <summary>Saves twice under the same guid: one row, holding the second name.</summary>
        static void Upserts(Func<string, bool> save, string table, string key, Guid g, string nameColumn)
        {
            // The table name is the failure message, so a broken save names its own table.
            Assert.True(save("first"), table);
            Assert.True(save("second"), table);
            Assert.Equal(1L, Count(table, key + " = @p0", g));
            Assert.Equal("second", Scalar("select " + nameColumn + " from " + table + " where " + key + " = @p0", g));
        }

        static Guid Location(string name)
        {
            Guid g = Guid.NewGuid();
            // A location with no owner. The other helpers hang areas, routes and points under it.
            Assert.True(new LocationDAL().SaveLocation(g, name, Notes, "RU", "", "", "", 0, "m"));
            return g;
        }

        static Guid Area(string name, Guid owner)
        {
            Guid g = Guid.NewGuid();
            // Owned by a location, passed as the owner guid together with the owner type
            // "Location". The biotope guid is random.
            Assert.True(new AreaDAL().SaveArea(g, name, owner, "Location", 0, "m", 0, "m", 0, 0, "", Guid.NewGuid(), Notes));
            return g;
        }

        static Guid Route(string name, Guid owner, string ownerType)
        {
            Guid g = Guid.NewGuid();
            Assert.True(new RouteDAL().SaveRoute(g, name, owner, ownerType, 2.5f, "km", 255, "Dash", Guid.NewGuid(), Notes));
            return g;
        }

        static Guid Point(string name, Guid owner, string ownerType)
        {
            Guid g = Guid.NewGuid();
            // Of the many coordinate fields, only name, owner and owner type matter to these
            // tests.
            Assert.True(new PointDAL().SavePoint(g, 1, name, owner, ownerType, Notes, 1, 2, 3, "N", 4, 5, 6, "E",
                0, 0, 0, 0, 0, 0, 0, 0, "m", 100, Guid.NewGuid(), 0, Notes));
            return g;
        }

        static Guid Diary()
        {
            Guid g = Guid.NewGuid();
            Assert.True(new DiaryDAL().SaveDiary(g, "Diary", Notes, Now));
            return g;
        }

        static Guid Entry(Guid diary, Guid weather, Guid place)
        {
            Guid g = Guid.NewGuid();
            // The weather and place guids may be Guid.Empty for an entry that has neither.
            Assert.True(new EntryDAL().SaveEntry(g, diary, "Entry", Now, weather, place, "Location", Notes));
            return g;
        }

        static Guid Animal(Guid entry, Guid place)
        {
            Guid g = Guid.NewGuid();
            // The animal is placed on a SinglePoint. Callers pass Guid.Empty when there is no
            // point.
            Assert.True(new AnimalDAL().SaveAnimal(g, entry, "Animal", "Parus major", "Great tit", "", "", "1", 1, 0, "m", Notes, place, "SinglePoint", Now));
            return g;
        }

        static Guid Unit(Guid animal, int number)
        {
            Guid g = Guid.NewGuid();
            Assert.True(new AnimalUnitDAL().SaveAnimalUnit(g, animal, number, "unit", 1, 0, 0, 0, "cm", 0, "g",
                "", "", "M", "", "", "", "", "", "", "", "", "", Notes));
            return g;
        }

        static Guid Nest(Guid entry)
        {
            Guid g = Guid.NewGuid();
            // Saved with Guid.Empty and an empty place type, so the nest has no place.
            Assert.True(new NestDAL().SaveNest(g, entry, "Nest", "Parus major", "Great tit", "", "", 0, "m", 0, 0, 0, "cm", 0, "g", "",
                3, 0, 0, "mm", 0, "g", "", "", 0, 0, "", "", Notes, Guid.Empty, "", Now));
            return g;
        }

        [Fact]
        public void DiaryEntryAndWeatherSavesInsertThenUpdate()
        {
            Guid d = Guid.NewGuid(), e = Guid.NewGuid(), w = Guid.NewGuid();
            Upserts(n => new DiaryDAL().SaveDiary(d, n, Notes, Now), "tbl_Diaries", "diary_guid", d, "diary_name");
            // The entry's weather guid is w, which the weather save below then uses as its key.
            Upserts(n => new EntryDAL().SaveEntry(e, d, n, Now, w, Guid.Empty, "", Notes), "tbl_Entries", "entry_guid", e, "entry_name");
            // Weather has no name, so the precipitation column carries the changing text.
            Upserts(n => new WeatherDAL().SaveWeather(w, "C", 1, n, "", 12.5f, 80, 760, 2, 3, "ms", "NW", 9, 1, 0, "cm", Notes),
                "tbl_Weather", "weather_guid", w, "precipitation");
        }

        [Fact]
        public void PlaceSavesInsertThenUpdate()
        {
            Guid l = Guid.NewGuid(), a = Guid.NewGuid(), p = Guid.NewGuid(), b = Guid.NewGuid(), pl = Guid.NewGuid();
            Upserts(n => new LocationDAL().SaveLocation(l, n, Notes, "RU", "", "", "", 0, "m"), "tbl_Locations", "location_guid", l, "location_name");
            Upserts(n => new AreaDAL().SaveArea(a, n, l, "Location", 1, "h", 2, "k", 3, 4, "", b, Notes), "tbl_Areas", "area_guid", a, "area_name");
            // Saving an area also records a relation row from its owner location to it.
            Assert.Equal(1L, Count("tbl_Places_Relations", "owner_guid = @p0 and object_guid = @p1", l, a));
            Upserts(n => new PointDAL().SavePoint(p, 1, n, a, "Area", Notes, 1, 2, 3, "N", 4, 5, 6, "E", 0, 0, 0, 0, 0, 0, 0, 0, "m", 100, b, 0, Notes),
                "tbl_Points", "point_guid", p, "point_name");
            Upserts(n => new BiotopeDAL().SaveBiotope(b, n, "forest", 1, 2, "sand", true, "m", 3, 4, 5, "N", "", Notes),
                "tbl_BiotopeUnits", "biotope_guid", b, "biotope_name");
            Upserts(n => new PlantUnitDAL().SavePlantUnit(pl, b, 1, n, "Pinus", 5, "m2", 30, "", "A", Notes),
                "tbl_PlantUnits", "plant_guid", pl, "common_name");

            Guid r = Guid.NewGuid(), bio = Guid.NewGuid();
            RouteDAL routes = new RouteDAL();
            Upserts(n => routes.SaveRoute(r, n, a, "Area", 2.5f, "km", 255, "Dash", bio, Notes), "tbl_Routes", "route_guid", r, "route_name");
            string name, ownerType, units, pattern; Guid owner, biotope; float length; int color; byte[] notes;
            Assert.Equal(1, routes.GetRoute(r, out name, out owner, out ownerType, out length, out units, out color, out pattern, out biotope, out notes));
            // GetRoute returns 1, and every out value matches what the second save stored.
            Assert.Equal(new object[] { "second", a, "Area", 2.5f, "km", 255, "Dash", bio, Notes },
                new object[] { name, owner, ownerType, length, units, color, pattern, biotope, notes });
            // An unknown guid returns 0 rather than throwing.
            Assert.Equal(0, routes.GetRoute(Guid.NewGuid(), out name, out owner, out ownerType, out length, out units, out color, out pattern, out biotope, out notes));
            // Listing by owner yields one TableItem for the area, carrying the route's guid and
            // its updated name.
            TableItem listed = (TableItem)Assert.Single(routes.GetAllRoutesByOwner(a));
            Assert.Equal(r, listed.ItemGuid);
            Assert.Equal("second", listed.ItemText);
        }

        [Fact]
        public void ObjectSavesInsertThenUpdateWithTheirHeader()
        {
            Guid e = Guid.NewGuid(), place = Guid.NewGuid(), an = Guid.NewGuid(), u = Guid.NewGuid(), ne = Guid.NewGuid(), s = Guid.NewGuid(), uo = Guid.NewGuid();
            Upserts(n => new AnimalDAL().SaveAnimal(an, e, "Animal", n, "", "", "", "1", 1, 0, "m", Notes, place, "SinglePoint", Now),
                "tbl_Animals", "animal_guid", an, "animal_science_name");
            Upserts(n => new AnimalUnitDAL().SaveAnimalUnit(u, an, 1, n, 1, 0, 0, 0, "cm", 0, "g", "", "", "M", "", "", "", "", "", "", "", "", "", Notes),
                "tbl_AnimalUnits", "animal_unit_guid", u, "animal_descr");
            Upserts(n => new NestDAL().SaveNest(ne, e, "Nest", n, "", "", "", 0, "m", 0, 0, 0, "cm", 0, "g", "", 3, 0, 0, "mm", 0, "g", "", "", 0, 0, "", "", Notes, place, "SinglePoint", Now),
                "tbl_NestUnits", "nest_guid", ne, "animal_science_name");
            Upserts(n => new SignDAL().SaveSign(s, e, "Sign", n, "", "track", "", "", 1, 2, 3, "cm", 0, "g", "", Notes, place, "SinglePoint", Now),
                "tbl_Animal_Sign", "sign_guid", s, "animal_science_name");
            Upserts(n => new UserObjectDAL().SaveObject(uo, e, "UserObject", n, place, "SinglePoint", Now, Notes),
                "tbl_User_Objects", "user_object_guid", uo, "user_class_name");
            // The animal, nest, sign and user object saved under the entry each leave one header
            // row with the entry, place and time. The unit has no header of its own, and the
            // repeated saves update rows rather than add them, so the count is 4.
            Assert.Equal(4L, Count("tbl_Sighting_Objects", "entry_guid = @p0 and object_place_guid = @p1 and object_datetime = @p2", e, place, Now));
        }

        [Fact]
        public void FileStateAndListStateSaves()
        {
            UserFilesDAL files = new UserFilesDAL();
            Guid f = Guid.NewGuid(), owner = Guid.NewGuid();
            short err;
            Assert.True(files.SaveFile(f, owner, Now, Now, "/tmp/a.txt", "a.txt", false, 3, Notes, ".txt", null, null, Notes, "Text", "", true, out err));
            // save_content 0 keeps the stored content
            Assert.True(files.SaveFile(f, owner, Now, Now, "/tmp/a.txt", "b.txt", false, 3, null, ".txt", null, null, Notes, "Text", "", false, out err));
            // The content from the first save survives a later save that passes null content with
            // the last flag false.
            Assert.Equal(Notes, files.GetFileContent(f));
            Assert.Equal("b.txt", Scalar("select file_display_name from tbl_Files where file_guid = @p0", f));
            // only the path: no content
            Assert.True(files.SaveFile(f, owner, Now, Now, "/tmp/a.txt", "b.txt", true, 3, Notes, ".txt", null, null, Notes, "Text", "", true, out err));
            // With the only-path flag set, the content column is cleared even though Notes is
            // passed.
            Assert.Equal(1L, Count("tbl_Files", "file_guid = @p0 and file_content is null", f));

            StateDAL states = new StateDAL();
            Assert.True(states.SaveListViewState("Files", View.Details, SortBy.FileName));
            // A second save for the same list replaces the first, so reading back returns the last
            // view and sort.
            Assert.True(states.SaveListViewState("Files", View.List, SortBy.Size));
            SortBy sort;
            Assert.Equal(View.List, states.GetListViewState("Files", out sort));
            Assert.Equal(SortBy.Size, sort);
        }

        [Fact]
        public void DeletingAPlaceTakesWhatHangsUnderIt()
        {
            Guid l = Location("Lake"), a = Area("Shore", l), r = Route("Path", a, "Area");
            Point("On path", r, "Route");
            Point("On shore", a, "Area");
            Point("At lake", l, "Location");

            // Deleting the route removes its own point only. The shore and lake points stay, which
            // leaves two.
            Assert.Equal(1, new RouteDAL().DeleteRoute(r, "Route"));
            Assert.Equal(0L, Count("tbl_Routes", "route_guid = @p0", r));
            Assert.Equal(0L, Count("tbl_Points", "owner_guid = @p0", r));
            Assert.Equal(2L, Count("tbl_Points", "1 = 1"));

            // A route placed straight under the location; deleting the location must then empty
            // every place table and the relations.
            Route("Round", l, "Location");
            Assert.Equal(1, new LocationDAL().DeleteLocation(l, "Location"));
            foreach (string table in new string[] { "tbl_Locations", "tbl_Areas", "tbl_Routes", "tbl_Points", "tbl_Places_Relations" })
                Assert.Equal(0L, Count(table, "1 = 1"));
        }

        [Fact]
        public void DeletingADiaryOrAnObjectTakesWhatHangsUnderIt()
        {
            Guid w = Guid.NewGuid();
            Assert.True(new WeatherDAL().SaveWeather(w, "C", 1, "", "", 0, 0, 0, 0, 0, "ms", "", 0, 0, 0, "cm", Notes));
            // An entry with weather w and no place, holding an animal with one unit and a nest.
            Guid d = Diary(), e = Entry(d, w, Guid.Empty), an = Animal(e, Guid.Empty), n = Nest(e);
            Unit(an, 1);

            // Deleting the nest removes its row and its header, which leaves only the animal's
            // header.
            Assert.True(new EntryDAL().DeleteObject(n));
            Assert.Equal(0L, Count("tbl_NestUnits", "1 = 1"));
            Assert.Equal(1L, Count("tbl_Sighting_Objects", "1 = 1"));

            // The diary delete reaches the entries, their weather, the headers, the animals and
            // their units.
            Assert.Equal(1, new DiaryDAL().DeleteDiary(d));
            foreach (string table in new string[] { "tbl_Entries", "tbl_Weather", "tbl_Sighting_Objects", "tbl_Animals", "tbl_AnimalUnits" })
                Assert.Equal(0L, Count(table, "1 = 1"));
        }

        [Fact]
        public void UnitsPlantsListItemsAndUddFieldsMoveAndRenumber()
        {
            AnimalDAL animals = new AnimalDAL();
            Guid an = Animal(Guid.NewGuid(), Guid.Empty), u1 = Unit(an, 1), u2 = Unit(an, 2), u3 = Unit(an, 3);
            // Moving unit 1 down swaps it with unit 2: u1 becomes 2 and u2 becomes 1.
            animals.MoveUnit(an, 1, 'd');
            Assert.Equal(new[] { 2, 1 }, new[] { Number("tbl_AnimalUnits", "animal_unit_number", "animal_unit_guid", u1), Number("tbl_AnimalUnits", "animal_unit_number", "animal_unit_guid", u2) });
            // Deleting u2, now number 1, shifts the rest up: u1 goes from 2 to 1 and u3 from 3 to
            // 2.
            Assert.True(animals.DeleteAnimalUnit(u2, 1));
            Assert.Equal(new[] { 1, 2 }, new[] { Number("tbl_AnimalUnits", "animal_unit_number", "animal_unit_guid", u1), Number("tbl_AnimalUnits", "animal_unit_number", "animal_unit_guid", u3) });

            BiotopeDAL biotopes = new BiotopeDAL();
            Guid b = Guid.NewGuid();
            Guid[] p = { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
            for (int i = 0; i < 3; i++)
                Assert.True(new PlantUnitDAL().SavePlantUnit(p[i], b, i + 1, "plant", "", 0, "", 0, "", "", Notes));
            // With plants numbered 1 to 3, moving 3 up gives p[2] number 2 and p[1] number 3.
            // Deleting p[0] at number 1 then renumbers p[1] to 2 and p[2] to 1.
            Assert.True(biotopes.MovePlant(b, 3, 'u'));
            Assert.True(biotopes.DeletePlant(p[0], b, 1));
            Assert.Equal(new[] { 2, 1 }, new[] { Number("tbl_PlantUnits", "plant_number", "plant_guid", p[1]), Number("tbl_PlantUnits", "plant_number", "plant_guid", p[2]) });

            ListDAL list = new ListDAL();
            for (int i = 1; i <= 3; i++)
                Assert.True(list.SaveItem("TBL_USER_CLASSES", "USER_CLASS_NUMBER", "USER_CLASS_NAME", "Class" + i, i, null));
            Assert.True(list.DeleteItem("TBL_USER_CLASSES", 1, "USER_CLASS_NUMBER"));
            Assert.Equal(1L, Count("TBL_USER_CLASSES", "user_class_name = 'Class3' and user_class_number = 2"));

            UDDDal udd = new UDDDal();
            Guid[] f = { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
            for (int i = 0; i < 3; i++)
                Assert.True(udd.SaveUDDMeta(f[i], "Cls", i + 1, "F" + i, "StringType", Notes));
            Guid owner = Guid.NewGuid();
            // A value stored for field f[1], so the delete below can be seen to remove field
            // values too.
            Assert.True(udd.SaveUDDData(owner, f[1], "v", Notes));
            // Moving field 1 down swaps F0 and F1, so F1 is number 1. Deleting number 1 removes F1
            // with its value and renumbers F0 to 1 and F2 to 2.
            Assert.True(udd.MoveField("Cls", 1, 'd'));
            Assert.True(udd.DeleteRecordFromListTable("Cls", 1));
            Assert.Equal(0L, Count("tbl_UDD_Values", "1 = 1"));
            DataTable meta = udd.GetMetaByClass("Cls");
            Assert.Equal("Metadata", meta.TableName);
            Assert.Equal(new object[] { "F0", 1, "F2", 2 }, new object[] { meta.Rows[0]["field_name"], meta.Rows[0]["field_number"], meta.Rows[1]["field_name"], meta.Rows[1]["field_number"] });
            // Field 1 is already first, so moving it up reports false.
            Assert.False(udd.MoveField("Cls", 1, 'u'));
        }

        [Fact]
        public void PlaceChainAndOwnersNameThePlacesAbove()
        {
            Guid l = Location("Lake"), a = Area("Shore", l), r = Route("Path", a, "Area"), p = Point("Nest tree", r, "Route");

            // The chain runs upward from the point to the location, each item holding a name and a
            // type tag; the point's tag is SinglePoint.
            ArrayList chain = TreeObject.CreatePlacesChain(p);
            Assert.Equal(new[] { "Nest tree|SinglePoint", "Path|Route", "Shore|Area", "Lake|Location" },
                chain.ToArray().Select(i => ((TreeTempItem)i).ItemText + "|" + ((TreeTempItem)i).TypeTagName).ToArray());
            Assert.Equal(l, ((TreeTempItem)chain[3]).ItemTagGuid);

            // Point owners come back as Lake, Path, Shore, which is alphabetical rather than the
            // level order of the chain.
            Assert.Equal(new object[] { "Lake", "Path", "Shore" }, new PointDAL().GetPointOwners(p).ToArray());
            Assert.Equal(new object[] { "Lake", "Shore" }, new RouteDAL().GetRouteOwners(r).ToArray());
        }

        [Fact]
        public void ObjectsOfAnEntryAndEntriesOfADiary()
        {
            Guid l = Location("Lake"), p = Point("Oak", l, "Location");
            // The second entry has neither weather nor place and must still be listed.
            Guid d = Diary(), e = Entry(d, Guid.Empty, l), empty = Entry(d, Guid.Empty, Guid.Empty);
            Guid an = Animal(e, p), n = Nest(e);

            DataTable objects = new EntryDAL().GetAllObjects(e);
            Assert.Equal(2, objects.Rows.Count);
            DataRow animal = objects.Select("object_guid = '" + an + "'")[0];
            // The animal's place name is taken from its point, Oak.
            Assert.Equal(new object[] { "Animal", Now, "Oak" }, new object[] { animal["object_type"], animal["object_datetime"], animal["object_place_name"] });
            // Guid.Empty, which matches no entry, gives an empty table rather than an error.
            Assert.Equal(0, new EntryDAL().GetAllObjects(Guid.Empty).Rows.Count);

            ArrayList entries = new DiaryDAL().GetAllEntriesByDiary(d);
            // Each listed item is a TreeItem array with the entry first. The test finds the nest
            // second in the entry that holds objects.
            Assert.Contains(entries.ToArray(), x => ((TreeItem[])x)[0].ItemTag.ItemGuid == empty);
            Assert.Contains(entries.ToArray(), x => ((TreeItem[])x)[0].ItemTag.ItemGuid == e && ((TreeItem[])x)[1].ItemTag.ItemGuid == n);
        }

        [Fact]
        public void ErrorLogWritesAndClears()
        {
            ErrorHandler log = new ErrorHandler();
            // LogWrite returns 1 for each row written. The exception row keeps the full type name
            // and the level Exception.
            Assert.Equal(1, log.LogWrite(new InvalidOperationException("broken"), Now));
            Assert.Equal(1, log.LogWrite("note"));
            Assert.Equal(1L, Count("tbl_ErrorLog", "error_name = 'System.InvalidOperationException' and error_level = 'Exception'"));
            // ClearLog returns the number of rows removed as a long, here 2.
            Assert.Equal(2L, log.ClearLog());
            Assert.Equal(0L, Count("tbl_ErrorLog", "1 = 1"));
        }

        [Fact]
        public void SpeciesListKeepsOneRowPerLatinName()
        {
            SpeciesListDAL dal = new SpeciesListDAL();
            const string T = "TBL_ANIMAL_SPECIES", L = "LATIN_NAME", C = "COMMON_NAME";
            Assert.True(dal.SaveItem(T, L, C, "Parus major", "Tit", null));
            // The last argument names the existing row, so this updates the common name of Parus
            // major to Great tit.
            Assert.True(dal.SaveItem(T, L, C, "Parus major", "Great tit", "Parus major"));
            Ui.Run(() =>
            {
                // Saving an existing latin name as a new item is refused with a single
                // ItemYetExists message.
                ArrayList warned = Ui.AnswerMessage(DialogResult.OK);
                Assert.False(dal.SaveItem(T, L, C, "Parus major", "Again", null));
                Assert.Contains(LocalManager.GetString("ItemYetExists"), (string)Assert.Single(warned));
            });
            Assert.True(dal.SaveItem(T, L, C, "Erithacus rubecula", "Robin", null));
            DataTable list = dal.GetList(T, L, C);
            Assert.Equal("species_table", list.TableName);
            // Rows come back in latin name order here: Erithacus before Parus, with the updated
            // common name.
            Assert.Equal(new object[] { "Erithacus rubecula", "Parus major", "Great tit" }, new object[] { list.Rows[0][L], list.Rows[1][L], list.Rows[1][C] });
            Assert.True(dal.DeleteItem(T, L, C, "Parus major"));
            Assert.Single(dal.GetList(T, L, C).Rows.Cast<DataRow>());
        }

        [Fact]
        public void UddValuesTitleAndFileInfo()
        {
            UDDDal udd = new UDDDal();
            Guid f1 = Guid.NewGuid(), f2 = Guid.NewGuid(), owner = Guid.NewGuid(), file = Guid.NewGuid();
            Assert.True(udd.SaveUDDMeta(f1, "Cls", 1, "Weight", "FloatType", Notes));
            Assert.True(udd.SaveUDDMeta(f2, "Cls", 2, "Photo", "FileType", Notes));
            Assert.True(udd.SaveUDDData(owner, f1, "1", new byte[0]));
            // A second save for the same owner and field replaces the first, so "2.5" and Notes
            // are read back.
            Assert.True(udd.SaveUDDData(owner, f1, "2.5", Notes));

            DataTable data = udd.GetFullData("Cls", owner);
            // The file field has no value yet, so its field_value is DBNull.
            Assert.Equal(new object[] { "Weight", "2.5", Notes, "Photo", DBNull.Value },
                new object[] { data.Rows[0]["field_name"], data.Rows[0]["field_value"], data.Rows[0]["advanced_value"], data.Rows[1]["field_name"], data.Rows[1]["field_value"] });

            // A class with no title reads as an empty string. Setting the title changes one row.
            Assert.Equal("", udd.GetUDDTitleByClass("Cls"));
            Assert.Equal(1, udd.SetUDDTitleByClass("Cls", "Measures"));
            Assert.Equal("Measures", udd.GetUDDTitleByClass("Cls"));

            // The file field stores the file's guid bytes. Deleting it from the UDD and removing
            // the file leaves the field without a value.
            Assert.True(udd.SaveUDDData(owner, f2, "photo.jpg", file.ToByteArray()));
            Assert.True(udd.SaveUDDFileInfo(owner, file, "photo.jpg", "\\Documents\\UDD\\"));
            Assert.True(udd.DeleteFileFromUdd(owner, f2));
            Assert.True(new UserFilesDAL().DeleteFile(file));
            Assert.Equal(DBNull.Value, udd.GetFullData("Cls", owner).Rows[1]["field_value"]);
        }
    }
}
