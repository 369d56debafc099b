/*
 * Works the editable list behind a ComboList over TBL_USER_CLASSES as a user would: two classes
 * are added, the first is renamed, the second is removed after a Yes, and the combo's data then
 * holds only the renamed one. AnswerItem prepares each FormListItem answer just before the button
 * that opens it, and checks the text the item form opened with.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ControlComboList;
using FieldDiary.Tests;
using Xunit;

namespace ControlComboList.Tests
{
    public class EditableListTests
    {
        /// <summary>Answers the next FormListItem with the text, after checking the text it opened with.</summary>
        static void AnswerItem(string opened, string text)
        {
            Ui.Answer("FormListItem", delegate(Form f)
            {
                // Add opens the item form empty, and Edit opens it with the current row's name,
                // for example "Bird" for row 0.
                Assert.Equal(opened, ((FormListItem)f).ItemValue);
                ((FormListItem)f).txt_Value.Text = text;
                Ui.Field<Button>(f, "btn_OK").PerformClick();
            });
        }

        [Fact]
        public void J29_UserClassesAreAddedEditedAndRemoved()
        {
            TestDb.Fresh();
            ArrayList asked = null, told = null;
            Ui.Run(delegate
            {
                ComboList combo = new ComboList();
                combo.LoadData("TBL_USER_CLASSES", "USER_CLASS_NUMBER", "USER_CLASS_NAME", "User classes", "Class");
                Ui.Answer("FormEditableList", delegate(Form list)
                {
                    DataGrid grid = Ui.Field<DataGrid>(list, "grid");
                    AnswerItem("", "Bird");
                    Ui.Field<Button>(list, "btn_Add").PerformClick();
                    AnswerItem("", "Fish");
                    Ui.Field<Button>(list, "btn_Add").PerformClick();
                    // Row 0 is Bird, the first added, so the edit renames it to Birds; row 1 is
                    // then Fish.
                    grid.CurrentRowIndex = 0;
                    AnswerItem("Bird", "Birds");
                    Ui.Field<Button>(list, "btn_Edit").PerformClick();
                    grid.CurrentRowIndex = 1;
                    asked = Ui.Answer("MessageBoxForm", delegate(Form box)
                    {
                        // After Yes on the question a second message reports the deletion; both
                        // texts are kept and checked after Ui.Run.
                        told = Ui.AnswerMessage(DialogResult.OK);
                        box.DialogResult = DialogResult.Yes;
                        box.Close();
                    });
                    Ui.Field<Button>(list, "btn_Remove").PerformClick();
                    Ui.Field<Button>(list, "btn_Close").PerformClick();
                });
                Ui.Field<Button>(combo, "btn_EditList").PerformClick();

                DataTable items = (DataTable)Ui.Field<ComboBox>(combo, "cmb_List").DataSource;
                Assert.Equal(1, items.Rows.Count);
                Assert.Equal("Birds", items.Rows[0]["USER_CLASS_NAME"]);
            });
            Assert.Contains("Delete \"Fish\"?", (string)asked[0]);
            Assert.Contains("\"Fish\" has been deleted.", (string)told[0]);
        }
    }
}
