using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FieldDiary.Tests;
using FieldDiaryData.EntryElements;
using Xunit;

namespace ControlFiles.Tests
{
    public class PictureTests
    {
        static string Scale(FormPicture form, string button)
        {
            ToolBarButton b = Ui.Field<ToolBarButton>(form, button);
            // a toggle button is pushed by the click
            if (b.Style == ToolBarButtonStyle.ToggleButton)
                b.Pushed = !b.Pushed;
            Ui.Call(form, "tool_Bar_ButtonClick", null, new ToolBarButtonClickEventArgs(b));
            return Ui.Field<Label>(form, "label_Scale").Text;
        }

        static float Percent(string scale)
        {
            return float.Parse(scale.TrimEnd('%'), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void J63_PictureIsFittedZoomedAndShownAtActualSize()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(1600, 1200))
                b.Save(path, ImageFormat.Png);
            Ui.Run(delegate
            {
                FormPicture form = new FormPicture();
                form.Show();
                Assert.True(form.LoadPicture(path, true));
                float fit = Percent(Ui.Field<Label>(form, "label_Scale").Text);
                Assert.True(Ui.Field<ToolBarButton>(form, "btn_FitImage").Pushed);

                float zoomedIn = Percent(Scale(form, "btn_ZoomIn"));
                float zoomedOut = Percent(Scale(form, "btn_ZoomOut"));
                Assert.True(zoomedIn > fit && zoomedOut < zoomedIn);
                Assert.False(Ui.Field<ToolBarButton>(form, "btn_FitImage").Pushed);
                Assert.Equal("100%", Scale(form, "btn_ActualSize"));
                Assert.Equal(fit, Percent(Scale(form, "btn_FitImage")));
                form.Close();
            });
            // a picture opened from its own path is not deleted
            Assert.True(File.Exists(path));
        }

        [Fact]
        public void SupposedTypeFollowsTheExtension()
        {
            ArrayList warned = null;
            Ui.Run(delegate
            {
                Assert.Equal(SupposedType.Picture, FormFileInfo.GetSupposedType(".JPG"));
                Assert.Equal(SupposedType.Audio, FormFileInfo.GetSupposedType(".mp3"));
                Assert.Equal(SupposedType.Video, FormFileInfo.GetSupposedType(".avi"));
                warned = Ui.AnswerMessage(DialogResult.OK);
                Assert.Equal(SupposedType.Unknown, FormFileInfo.GetSupposedType(".txt"));
            });
            Assert.Single(warned);
        }
    }
}
