/*
 * Drives the picture editor through its menus and raised stylus events. Each test opens the editor
 * on a 120x80 picture whose colours follow from each pixel's place, so the expected colour after a
 * crop or undo can be worked out. Layer reads the editor's private background and foreground
 * bitmaps to see what is drawn. A stylus point maps to a picture pixel by subtracting the preview
 * offset and dividing by the preview scale.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Capture.Tests
{
    public class EditTests
    {
        // The last picture is 120x80, red 100 + x, green 3y, blue a checkerboard; the editor shows it
        // twice as big, 54 pixels down in the 268 above the 52 left free.
        private readonly string dir = TestApp.NewDir();

        private b4p Open()
        {
            using (Bitmap picture = new Bitmap(120, 80))
            {
                for (int x = 0; x < 120; x++)
                    for (int y = 0; y < 80; y++)
                        picture.SetPixel(x, y, Color.FromArgb(100 + x, 3 * y, (x + y) % 2 * 255));
                picture.Save(Path.Combine(dir, "last.png"));
            }
            // Slot 11 names the picture the editor opens, slot 12 sets the counter to 3 and slot
            // 13 the pattern, so a save writes edit0003.png.
            File.WriteAllLines(Path.Combine(dir, "settings.cfg"), new[] { "t", "true", "false", "", "false", "15", "false", "30", "10", "PNG", dir, "last.png", "3", "edit%n" });
            b4p app = TestApp.Start(dir);
            app.Control<CEnhancedMenu>("__main_showedit").PerformClick();
            return app;
        }

        private static void Drag(b4p app, string x1, string y1, string x2, string y2)
        {
            app.Raise("__main_edit_mousedown", x1, y1);
            app.Raise("__main_edit_mousemove", x2, y2);
            app.Raise("__main_edit_mouseup", x2, y2);
        }

        private static Bitmap Working(b4p app) { return (Bitmap) app.__main_imagelist3[0]; }

        private static Bitmap Layer(b4p app, string name) { return (Bitmap) typeof(CEnhancedForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.__main_edit); }

        [Fact]
        public void OpensTheLastPictureScaledToFit()
        {
            b4p app = this.Open();
            Assert.True(app.__main_edit.Visible);
            Assert.Equal(new Size(120, 80), Working(app).Size);
            Assert.Equal(new[] { "0", "54", "2" }, new[] { app.var__main_editpreviewx, app.var__main_editpreviewy, app.var__main_editpreviewreduce });
            // (121, 135) less the offset (0, 54), halved, is pixel (60, 40): red 160, green 120,
            // with a range to allow for smoothing when scaled up.
            Color shown = Layer(app, "background").GetPixel(121, 54 + 81);
            Assert.InRange(shown.R, 157, 163);
            Assert.InRange(shown.G, 116, 124);
            // Row 50 lies above the picture, which starts 54 down.
            Assert.Equal(Color.White.ToArgb(), Layer(app, "background").GetPixel(121, 50).ToArgb());
        }

        [Fact]
        public void DraggingDrawsTheBoxAndReadiesIt()
        {
            b4p app = this.Open();
            Drag(app, "20", "100", "60", "130");
            // (20, 115) is on the box's left edge between y 100 and 130, while (40, 115) is inside
            // it and stays transparent.
            Assert.Equal(Color.Red.ToArgb(), Layer(app, "foreground").GetPixel(20, 115).ToArgb());
            Assert.Equal(app.transColor.ToArgb(), Layer(app, "foreground").GetPixel(40, 115).ToArgb());
            Assert.Equal("true", app.var__main_editboxready);
            app.Raise("__main_edit_mousedown", "100", "100");
            // A new press clears the previous box.
            Assert.Equal(app.transColor.ToArgb(), Layer(app, "foreground").GetPixel(20, 115).ToArgb());
        }

        [Theory]
        [InlineData("__main_obscureblur")]
        [InlineData("__main_obscurerainbow")]
        [InlineData("__main_obscurerandom")]
        [InlineData("__main_emboss")]
        public void FiltersChangeOnlyTheSelectedPart(string menu)
        {
            b4p app = this.Open();
            Bitmap before = Working(app);
            // Stylus (20, 74) to (60, 94) is pixels (10, 10) to (30, 20); the points checked below
            // show that the box's right and bottom edges are left out.
            Drag(app, "20", "74", "60", "94");
            app.Control<CEnhancedMenu>(menu).PerformClick();
            // before is read after the click, so the test relies on the filter putting a new
            // bitmap in the list and leaving this one as it was.
            Assert.NotEqual(before.GetPixel(20, 15), Working(app).GetPixel(20, 15));
            foreach (Point p in new[] { new Point(9, 15), new Point(30, 15), new Point(20, 9), new Point(20, 20) })
                Assert.Equal(before.GetPixel(p.X, p.Y), Working(app).GetPixel(p.X, p.Y));
            // Using a filter uses up the selection.
            Assert.Equal("false", app.var__main_editboxready);
        }

        [Fact]
        public void WithoutASelectionEachWarnsAndChangesNothing()
        {
            b4p app = this.Open();
            Bitmap before = Working(app);
            string[] menus = { "__main_obscureblur", "__main_obscurerainbow", "__main_obscurerandom", "__main_emboss", "__main_crop" };
            // Each of the five menus must show exactly one message box.
            Assert.Equal(5, TestApp.Answering(() => { foreach (string menu in menus) app.Control<CEnhancedMenu>(menu).PerformClick(); }).Count);
            // Same, not Equal: the working bitmap must not even be replaced.
            Assert.Same(before, Working(app));
        }

        [Fact]
        public void StylusMapsToPixelsByPreviewOffsetAndScaleAndTheBoxIsRestored()
        {
            b4p app = this.Open();
            void Crop(string x1, string y1, string x2, string y2)
            {
                app.var__main_editpreviewx = "10";
                app.var__main_editpreviewy = "20";
                app.var__main_editpreviewreduce = "0.5";
                Drag(app, x1, y1, x2, y2);
                app.Control<CEnhancedMenu>("__main_crop").PerformClick();
            }
            // (30, 40) is pixel (40, 40); 40x60 stylus pixels are 80x120, cut to the picture's edge.
            Crop("30", "40", "70", "100");
            // Ending at pixel (120, 160), the box is cut to x 40..120 and y 40..80.
            Assert.Equal(new Size(80, 40), Working(app).Size);
            // This is pixel (40, 40) of the original: red 140, green 120, and blue 0 because 80 is
            // even.
            Assert.Equal(Color.FromArgb(140, 120, 0), Working(app).GetPixel(0, 0));
            // After the crop the box is drawn again, its left edge at stylus x 30.
            Assert.Equal(Color.Red.ToArgb(), Layer(app, "foreground").GetPixel(30, 70).ToArgb());
            // A box begun 20 pixels above and left of the picture keeps only its part on the picture.
            Crop("0", "10", "20", "30");
            // On the new 80x40 picture the box runs from pixel (-20, -20) to (20, 20), leaving
            // 20x20.
            Assert.Equal(new Size(20, 20), Working(app).Size);
        }

        [Fact]
        public void UndoGoesBackToTheSavedPicture()
        {
            b4p app = this.Open();
            Drag(app, "20", "74", "60", "94");
            app.Control<CEnhancedMenu>("__main_obscureblur").PerformClick();
            app.Control<CEnhancedMenu>("__main_editundo").PerformClick();
            // This is pixel (20, 15) of the first picture: red 120, green 45, and blue 255 because
            // 35 is odd.
            Assert.Equal(Color.FromArgb(120, 45, 255), Working(app).GetPixel(20, 15));
        }

        [Fact]
        public void SaveWritesANewFileThatBecomesTheLastPicture()
        {
            b4p app = this.Open();
            Drag(app, "20", "74", "60", "94");
            app.Control<CEnhancedMenu>("__main_crop").PerformClick();
            app.Control<CEnhancedMenu>("__main_editsave").PerformClick();
            using (Bitmap saved = new Bitmap(Path.Combine(dir, "edit0003.png")))
                Assert.Equal(new Size(20, 10), saved.Size);
            Assert.Equal(dir + "\\edit0003.png", File.ReadAllLines(Path.Combine(dir, "settings.cfg"))[11]);
            Assert.Equal("4", ((string[]) app.var__main_settings)[12]);
            Assert.Equal("20 x 10", app.Control<CEnhancedLabel>("__main_previewinfo").Text);
        }

        [Fact]
        public void CloseRedrawsTheMainPreview()
        {
            b4p app = this.Open();
            // The text is emptied first, so only the close can have written the size back.
            app.Control<CEnhancedLabel>("__main_previewinfo").Text = "";
            app.Control<CEnhancedMenu>("__main_closeedit").PerformClick();
            Assert.False(app.__main_edit.Visible);
            Assert.Equal("120 x 80", app.Control<CEnhancedLabel>("__main_previewinfo").Text);
        }

        [Fact]
        public void ResizeFitsThePictureToTheNewSize()
        {
            b4p app = this.Open();
            app.__main_edit.Size = new Size(120, 212);
            // The 212 - 52 = 160 rows hold the 80 picture rows at scale 1, the most the 120 width
            // allows, centred (160 - 80) / 2 = 40 down, as (268 - 160) / 2 gives 54 at scale 2.
            Assert.Equal(new[] { "0", "40", "1" }, new[] { app.var__main_editpreviewx, app.var__main_editpreviewy, app.var__main_editpreviewreduce });
        }
    }
}
