/*
 * Checks the editor's caption, resize, rotate, brighter and darker menus on a grey 120x80 picture.
 * Its one red top left pixel shows where the picture's corner ends up. Open starts the program in
 * a new folder with that picture as the last one and opens the editor; Working reads the bitmap
 * being edited.
 */
using System.Drawing;
using System.IO;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Capture.Tests
{
    public class ImageTests
    {
        // Opens the editor on a grey 120x80 picture with a red top left pixel; it is shown twice as
        // big, 54 pixels down.
        private static b4p Open()
        {
            string dir = TestApp.NewDir();
            using (Bitmap picture = new Bitmap(120, 80))
            {
                Graphics.FromImage(picture).Clear(Color.FromArgb(100, 100, 100));
                picture.SetPixel(0, 0, Color.Red);
                picture.Save(Path.Combine(dir, "last.png"));
            }
            File.WriteAllLines(Path.Combine(dir, "settings.cfg"), new[] { "t", "true", "false", "", "false", "15", "false", "30", "10", "PNG", dir, "last.png", "3", "%n" });
            b4p app = TestApp.Start(dir);
            app.Control<CEnhancedMenu>("__main_showedit").PerformClick();
            return app;
        }

        private static Bitmap Working(b4p app) { return (Bitmap) app.__main_imagelist3[0]; }

        [Fact]
        public void CaptionIsWrittenWhereTheSelectionIs()
        {
            b4p app = Open();
            // With no move between press and release, the box runs from stylus (80, 94) to (200,
            // 150), which after the 54-row offset and halving is pixels (40, 20) to (100, 48).
            app.Raise("__main_edit_mousedown", "80", "94");
            app.Raise("__main_edit_mouseup", "200", "150");
            app.Control<CEnhancedTextBox>("__main_caption").Text = "WWW";
            app.Control<CEnhancedMenu>("__main_editcaption").PerformClick();
            Bitmap written = Working(app);
            bool inside = false, before = false;
            // Every pixel that is neither the grey nor the red corner counts as written text.
            for (int x = 0; x < 120; x++)
                for (int y = 0; y < 80; y++)
                    if (written.GetPixel(x, y).ToArgb() != Color.FromArgb(100, 100, 100).ToArgb() && (x > 0 || y > 0))
                    {
                        inside |= x >= 40 && y >= 20;
                        before |= x < 40 || y < 20;
                    }
            Assert.True(inside);
            // Text must appear, and none of it left of x 40 or above y 20.
            Assert.False(before);
        }

        [Fact]
        public void ResizeKeepsProportionsCancelKeepsTheSizeAndOkResizes()
        {
            b4p app = Open();
            app.Control<CEnhancedMenu>("__main_imageresize").PerformClick();
            Assert.True(app.Control<CEnhancedPanel>("__main_resizepanel").Visible);
            Assert.EndsWith("120 x 80", app.Control<CEnhancedLabel>("__main_label19").Text);
            Assert.Equal("约. 28 kb", app.Control<CEnhancedLabel>("__main_label20").Text);
            CEnhancedNumUpDown width = app.Control<CEnhancedNumUpDown>("__main_num4"), height = app.Control<CEnhancedNumUpDown>("__main_num5");
            // Both fields start at the picture's size.
            Assert.Equal(new[] { 120M, 80M }, new[] { width.Value, height.Value });
            width.Value = 60;
            // Width 60 of 120 halves the height too, keeping the 3:2 shape.
            Assert.Equal(40M, height.Value);
            Assert.Equal("约. 7 kb", app.Control<CEnhancedLabel>("__main_label23").Text);
            app.Click("__main_resizecancel");
            Assert.False(app.Control<CEnhancedPanel>("__main_resizepanel").Visible);
            Assert.Equal(new Size(120, 80), Working(app).Size);
            app.Control<CEnhancedMenu>("__main_imageresize").PerformClick();
            height.Value = 20;
            // Changing the height drives the width the same way: 20 of 80 gives 30 of 120.
            Assert.Equal(30M, width.Value);
            app.Click("__main_resizeok");
            Assert.Equal(new Size(30, 20), Working(app).Size);
            // The 30x20 result is then shown eight times as big.
            Assert.Equal("8", app.var__main_editpreviewreduce);
        }

        [Fact]
        public void RotateTurnsThePictureAQuarter()
        {
            b4p app = Open();
            app.Control<CEnhancedMenu>("__main_rotate").PerformClick();
            Assert.Equal(new Size(80, 120), Working(app).Size);
            // The top left pixel lands at the top right of the 80x120 picture, a clockwise quarter
            // turn.
            Assert.Equal(Color.Red.ToArgb(), Working(app).GetPixel(79, 0).ToArgb());
        }

        [Fact]
        public void BrighterAndDarkerChangeTheWholePicture()
        {
            b4p app = Open();
            app.Control<CEnhancedMenu>("__main_brighter").PerformClick();
            // Brighter lifts the grey 100 to 125, even at the far corner (119, 79).
            Assert.Equal(Color.FromArgb(125, 125, 125).ToArgb(), Working(app).GetPixel(119, 79).ToArgb());
            app.Control<CEnhancedMenu>("__main_darker").PerformClick();
            app.Control<CEnhancedMenu>("__main_darker").PerformClick();
            // Two darker steps take 125 down to 69.
            Assert.Equal(Color.FromArgb(69, 69, 69).ToArgb(), Working(app).GetPixel(60, 40).ToArgb());
        }
    }
}
