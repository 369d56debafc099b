/*
 * Checks FormVideo where DirectX is absent. Constructing the player shows the localized
 * DirectXNotInstalled message and leaves the player not activated. LoadFile on a missing path
 * returns false and shows MediaFileNotExist. Texts are compared with LocalManager strings, so the
 * checks hold in any language.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CommonLibrary;
using FieldDiary.Tests;
using SVLibrary;
using Xunit;

namespace SVLibrary.Tests
{
    public class FormVideoTests
    {
        [Fact]
        public void J64_OpeningThePlayerReportsMissingDirectX()
        {
            Ui.Run(() =>
            {
                ArrayList seen = Ui.AnswerMessage(DialogResult.OK);
                FormVideo player = new FormVideo();
                Assert.Contains(LocalManager.GetString("DirectXNotInstalled"), (string)seen[0]);
                Assert.False(player.IsActivated);
            });
        }

        [Fact]
        public void MissingClipIsReported()
        {
            Ui.Run(() =>
            {
                // The constructor's message is answered and set aside, so seen below holds only
                // the message from LoadFile as its first entry.
                Ui.AnswerMessage(DialogResult.OK);
                FormVideo player = new FormVideo();
                ArrayList seen = Ui.AnswerMessage(DialogResult.OK);
                Assert.False(player.LoadFile("/nonexistent/clip.avi"));
                Assert.Contains(LocalManager.GetString("MediaFileNotExist"), (string)seen[0]);
            });
        }
    }
}
