/*
 * Hosts the notes editor control on a form and checks its rich-text editing. It covers formatting
 * through the font dialog and alignment buttons, cut and paste from the context menu, opening RTF
 * and plain-text files, and saving to both formats. It also loads stored RTF bytes. TextWasChanged
 * is checked after each path to tell user edits and imports apart from loading stored notes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonLibrary;
using Controls_Notes;
using FieldDiary.Tests;
using Xunit;

namespace Controls_Notes.Tests
{
    public class NotesTests
    {
        // Notes as the Windows program stored them: RTF in code page 1251, the first word bold.
        const string StoredRtf = @"{\rtf1\ansi\ansicpg1251\deff0\deflang1049{\fonttbl{\f0\fnil\fcharset204 Microsoft Sans Serif;}}"
            + "\r\n" + @"\viewkind4\uc1\pard\b\f0\fs17 Heron\b0  \'e2\'e8\'e4\'e5\'eb\par" + "\r\n}\r\n";

        /// <summary>
        /// Returns the control docked in a new, shown form. Each test closes that form through
        /// FindForm when it ends.
        /// </summary>
        static ControlNotes_v2 Show()
        {
            Form host = new Form();
            ControlNotes_v2 notes = new ControlNotes_v2();
            notes.Dock = DockStyle.Fill;
            host.Controls.Add(notes);
            host.Show();
            return notes;
        }

        static RichTextBox Box(ControlNotes_v2 notes)
        {
            return Ui.Field<RichTextBox>(notes, "txt_RTF");
        }

        static void Click(ControlNotes_v2 notes, string button)
        {
            // The toolbar's OnButtonClick raises its ButtonClick event, so the handler the control
            // attached runs just as it would for a real click.
            Ui.Call(Ui.Field<ToolBar>(notes, "tb_RTF"), "OnButtonClick",
                new ToolBarButtonClickEventArgs(Ui.Field<ToolBarButton>(notes, button)));
        }

        static string TempDir()
        {
            // A guid in the name gives each test its own empty folder for the files it reads or
            // writes.
            string dir = Path.Combine(Path.GetTempPath(), "notes-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void J48_FormatWithToolbarAndContextMenu()
        {
            Ui.Run(() =>
            {
                ControlNotes_v2 notes = Show();
                RichTextBox box = Box(notes);
                box.Text = "one two";
                box.Select(0, 3);
                // The font dialog is answered before btn_Font is pressed: Bold is picked in its
                // style list and OK is pressed, which turns the selected word "one" bold.
                Ui.Answer("DialogForm", f =>
                {
                    FontDialog d = Ui.Field<FontDialog>(notes, "dlg_Font");
                    ListBox styles = Ui.Field<ListBox>(d, "fontstyleListBox");
                    styles.SelectedIndex = styles.FindStringExact("Bold");
                    Ui.Field<Button>(d, "okButton").PerformClick();
                });
                Click(notes, "btn_Font");
                Assert.True(box.SelectionFont.Bold);
                // Left then Center shows that the alignment buttons act as a group: the second
                // press releases the first.
                Click(notes, "btn_Left");
                Click(notes, "btn_Center");
                Assert.Equal(HorizontalAlignment.Center, box.SelectionAlignment);
                Assert.False(Ui.Field<ToolBarButton>(notes, "btn_Left").Pushed);
                Assert.True(Ui.Field<ToolBarButton>(notes, "btn_Center").Pushed);

                // Cut the word, then paste it after the selected rest instead of over it.
                Ui.Field<MenuItem>(notes, "menu_Cut").PerformClick();
                Assert.Equal(" two", box.Text);
                box.Select(0, 4);
                Ui.Field<MenuItem>(notes, "menu_Paste").PerformClick();
                Assert.Equal(" twoone", box.Text);
                // Selecting " t" (start 0, length 2) and pasting inserts "one" after it, so " t" +
                // "one" + "woone" gives " tonewoone".
                box.Select(0, 2);
                Ui.Field<MenuItem>(notes, "menu_Paste").PerformClick();
                Assert.Equal(" tonewoone", box.Text);
                // The edits through the toolbar and menus mark the notes as changed.
                Assert.True(notes.TextWasChanged);
                notes.FindForm().Close();
            });
        }

        [Fact]
        public void J49_ImportRtfAndTxt()
        {
            string dir = TempDir();
            string rtf = Path.Combine(dir, "heron.rtf"), txt = Path.Combine(dir, "heron.txt");
            // Written as ASCII, since the stored RTF escapes its non-Latin letters as \'
            // sequences. The control has to decode them through the code page named in the RTF
            // header.
            File.WriteAllText(rtf, StoredRtf, Encoding.ASCII);
            File.WriteAllText(txt, "Grey heron\nby the lake");
            Ui.Run(() =>
            {
                ControlNotes_v2 notes = Show();
                RichTextBox box = Box(notes);
                Ui.AnswerFileDialog(rtf);
                Click(notes, "btn_OpenFile");
                Assert.StartsWith("Heron видел", box.Text);
                // The bold marker on the first word survives the import; it is checked on the
                // first letter.
                box.Select(0, 1);
                Assert.True(box.SelectionFont.Bold);
                Assert.True(notes.TextWasChanged);

                // Reset, so the plain-text import is shown to set the flag on its own.
                notes.TextWasChanged = false;
                Ui.AnswerFileDialog(txt);
                Click(notes, "btn_OpenFile");
                Assert.Equal("Grey heron\nby the lake", box.Text);
                Assert.True(notes.TextWasChanged);
                notes.FindForm().Close();
            });
        }

        [Fact]
        public void J50_ExportRtfAndTxt()
        {
            string dir = TempDir();
            string rtf = Path.Combine(dir, "out.rtf"), txt = Path.Combine(dir, "out.txt");
            Ui.Run(() =>
            {
                ControlNotes_v2 notes = Show();
                RichTextBox box = Box(notes);
                box.Text = "Nest found";
                box.Select(0, 4);
                box.SelectionFont = new Font(box.Font, FontStyle.Bold);

                Ui.AnswerFileDialog(rtf);
                // Saving shows a message, and this answer records its text so the test can find
                // the FileSaved string in it.
                ArrayList saved = Ui.AnswerMessage(DialogResult.OK);
                Click(notes, "btn_SaveIntoFile");
                Assert.Contains(LocalManager.GetString("FileSaved"), (string)saved[0]);

                Ui.AnswerFileDialog(txt);
                Ui.AnswerMessage(DialogResult.OK);
                Click(notes, "btn_SaveIntoFile");
                notes.FindForm().Close();
            });
            string written = File.ReadAllText(rtf);
            Assert.StartsWith(@"{\rtf1", written);
            // The RTF file must keep the bold run around "Nest" as \b ... \b0. The text file holds
            // only the plain text, with no formatting.
            Assert.Contains(@"\b Nest\b0  found", written);
            Assert.Equal("Nest found", File.ReadAllText(txt));
        }

        [Fact]
        public void StoredNotesShowTheirTextAndDoNotCountAsAnEdit()
        {
            Ui.Run(() =>
            {
                ControlNotes_v2 notes = Show();
                // Stored notes arrive as bytes. Setting RTFText must show their text without
                // marking the notes as changed, unlike a file import.
                notes.RTFText = new StringLib().GetBytes(StoredRtf);
                Assert.StartsWith("Heron видел", Box(notes).Text);
                Assert.False(notes.TextWasChanged);
                notes.FindForm().Close();
            });
        }
    }
}
