/*
 * Drives the picture form through its toolbar and reads its scale label. The tests load generated
 * PNG and JPEG files, press the fit, zoom and actual-size buttons, and compare the percentages
 * shown. They also sample one screen pixel to tell which part of the picture sits in the middle of
 * the panel. A last test checks how file extensions map to supposed media types, and that an
 * unknown extension gives exactly one warning message.
 */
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
        /// <summary>
        /// Presses a toolbar button the way a click does and returns the scale label's text
        /// afterwards, for example "100%".
        /// </summary>
        static string Scale(FormPicture form, string button)
        {
            ToolBarButton b = Ui.Field<ToolBarButton>(form, button);
            // a toggle button is pushed by the click
            if (b.Style == ToolBarButtonStyle.ToggleButton)
                b.Pushed = !b.Pushed;
            // The form's toolbar handler is called directly, so it sees the button in its
            // post-click state.
            Ui.Call(form, "tool_Bar_ButtonClick", null, new ToolBarButtonClickEventArgs(b));
            return Ui.Field<Label>(form, "label_Scale").Text;
        }

        static float Percent(string scale)
        {
            // Drops the trailing percent sign and parses with the invariant culture, so "62.5%"
            // gives 62.5 whatever the machine's decimal separator.
            return float.Parse(scale.TrimEnd('%'), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void J63_PictureIsFittedZoomedAndShownAtActualSize()
        {
            // A large 1600 x 1200 picture and a 16 x 16 icon go to uniquely named temp files. The
            // large one is checked at the end to still exist.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(1600, 1200))
                b.Save(path, ImageFormat.Png);
            string icon = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(16, 16))
                b.Save(icon, ImageFormat.Png);
            Ui.Run(delegate
            {
                FormPicture form = new FormPicture();
                form.Show();
                Assert.True(form.LoadPicture(path, true));
                // The scale right after loading is the fitted one, and the fit button starts
                // pushed. Both are kept to compare against after zooming.
                float fit = Percent(Ui.Field<Label>(form, "label_Scale").Text);
                Assert.True(Ui.Field<ToolBarButton>(form, "btn_FitImage").Pushed);

                float zoomedIn = Percent(Scale(form, "btn_ZoomIn"));
                float zoomedOut = Percent(Scale(form, "btn_ZoomOut"));
                // Zooming in raises the scale above the fit and zooming out lowers it again.
                // Either zoom releases the fit button.
                Assert.True(zoomedIn > fit && zoomedOut < zoomedIn);
                Assert.False(Ui.Field<ToolBarButton>(form, "btn_FitImage").Pushed);
                Assert.Equal("100%", Scale(form, "btn_ActualSize"));
                // Pressing fit again must give exactly the first fitted scale, whatever zoom came
                // before.
                Assert.Equal(fit, Percent(Scale(form, "btn_FitImage")));
                form.Close();

                // a small picture is fitted above the largest step, and zooms to that step
                form = new FormPicture();
                form.Show();
                Assert.True(form.LoadPicture(icon, true));
                Assert.True(Percent(Ui.Field<Label>(form, "label_Scale").Text) > 600);
                Assert.Equal("600%", Scale(form, "btn_ZoomIn"));
                // Fit is pressed again to leave the 600% step, so the zoom out below starts from
                // the fitted scale above it.
                Scale(form, "btn_FitImage");
                Assert.Equal("600%", Scale(form, "btn_ZoomOut"));
                form.Close();
            });
            // a picture opened from its own path is not deleted
            Assert.True(File.Exists(path));
        }

        /// <summary>The colour on screen in the middle of the picture panel, once the form is drawn, as "R G B" rounded to 0 or 255.</summary>
        static string Shown(FormPicture form)
        {
            // Pumps messages for about half a second so the form has painted before the screen is
            // read. The pixel comes from the screen itself, so any window covering the panel would
            // change it.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Panel panel = Ui.Field<Panel>(form, "panel_Pict");
            Point middle = panel.PointToScreen(new Point(panel.ClientSize.Width / 2, panel.ClientSize.Height / 2));
            using (Bitmap screen = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(middle, Point.Empty, new Size(1, 1));
                Color c = screen.GetPixel(0, 0);
                // Integer division maps each channel from 0 to 127 to 0, and from 128 to 255 to
                // 255. A JPEG red of 254 0 1 therefore still reads as "255 0 0".
                return (c.R / 128 * 255) + " " + (c.G / 128 * 255) + " " + (c.B / 128 * 255);
            }
        }

        [Fact]
        public void ActualSizeShowsAJpegAtItsOwnSizeInTheViewerAndThePreview()
        {
            // A JPEG this time. Its blue square spans x 340 to 460 and y 240 to 360, centred on
            // the picture's middle at 400, 300.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            using (Bitmap b = new Bitmap(800, 600))
            {
                // red with a blue middle: a fitted picture shows blue in the middle of the panel,
                // one at actual size and scrolled to its top left corner shows red there
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Red);
                    g.FillRectangle(Brushes.Blue, 340, 240, 120, 120);
                }
                b.Save(path, ImageFormat.Jpeg);
            }
            Ui.Run(delegate
            {
                // the viewer opens a picture smaller than the screen at actual size
                FormPicture viewer = new FormPicture();
                viewer.ShowAsSeparateWindow();
                Assert.True(viewer.LoadPicture(path, true));
                viewer.Show();
                // Red in the middle means the viewer shows the picture unscaled from its top left
                // corner. The preview box then takes the picture's full 800 x 600.
                Assert.Equal("255 0 0", Shown(viewer));
                Assert.Equal(new Size(800, 600), Ui.Field<PictureBox>(viewer, "pict_Preview").Size);
                Assert.Equal("100%", Ui.Field<Label>(viewer, "label_Scale").Text);
                viewer.Close();

                // the preview fits it, and "Actual size" shows it
                FormPicture preview = new FormPicture();
                preview.Show();
                Assert.True(preview.LoadPicture(path, true));
                // Blue here proves the picture was fitted. The red read after actual size proves
                // the scale really changed on screen, not only in the label.
                Assert.Equal("0 0 255", Shown(preview));
                Assert.Equal("100%", Scale(preview, "btn_ActualSize"));
                Assert.Equal("255 0 0", Shown(preview));
                preview.Close();
            });
        }

        [Fact]
        public void SupposedTypeFollowsTheExtension()
        {
            // Filled inside Run and checked after it, once the UI work is over.
            ArrayList warned = null;
            Ui.Run(delegate
            {
                Assert.Equal(SupposedType.Picture, FormFileInfo.GetSupposedType(".JPG"));
                Assert.Equal(SupposedType.Audio, FormFileInfo.GetSupposedType(".mp3"));
                Assert.Equal(SupposedType.Video, FormFileInfo.GetSupposedType(".avi"));
                // The message answer is armed only before the ".txt" lookup, so the single message
                // counted comes from the unknown extension. The capital ".JPG" still maps to a
                // picture without a warning.
                warned = Ui.AnswerMessage(DialogResult.OK);
                Assert.Equal(SupposedType.Unknown, FormFileInfo.GetSupposedType(".txt"));
            });
            Assert.Single(warned);
        }
    }
}
