/*
 * Checks the picture viewer form. OpenViewer writes three solid-colour pictures of known sizes and
 * a text file into a fresh save folder, starts the program on it and opens the viewer. Each test
 * then drives the list, OK, Close or Browse and checks the viewer, the main form's preview and the
 * stored settings. The picture sizes differ so that the size labels show which file was loaded.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Capture.Tests
{
    public class ViewerTests
    {
        // Starts the program on a save folder with three pictures and a text file, and opens the viewer.
        private static b4p OpenViewer(out string dir)
        {
            dir = TestApp.NewDir();
            // Pictures are written out of name order and with three extensions, so the listed
            // order a, b, c shows that the list is sorted, and notes.txt shows that other files
            // are left out.
            Picture(dir, "b.jpg", 90, 200, Color.Green);
            Picture(dir, "a.png", 160, 120, Color.Red);
            Picture(dir, "c.bmp", 30, 40, Color.Blue);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "x");
            b4p app = TestApp.Start(dir);
            app.Control<CEnhancedMenu>("__main_viewer").PerformClick();
            return app;
        }

        private static void Picture(string dir, string name, int width, int height, Color colour)
        {
            using (Bitmap picture = new Bitmap(width, height))
            {
                Graphics.FromImage(picture).Clear(colour);
                picture.Save(Path.Combine(dir, name));
            }
        }

        [Fact]
        public void ListsThePicturesOfTheSaveFolderByName()
        {
            string dir;
            b4p app = OpenViewer(out dir);
            Assert.True(app.Control<CEnhancedForm>("__main_form2").Visible);
            Assert.Equal(dir, app.Control<CEnhancedTextBox>("__main_viewfolder").Text);
            Assert.Equal(new[] { "a.png", "b.jpg", "c.bmp" }, app.Control<CEnhancedListBox>("__main_viewlistbox").Items.Cast<string>());
        }

        [Fact]
        public void ChoosingAPictureShowsItAndItsSizeInTheFreeRoom()
        {
            string dir;
            b4p app = OpenViewer(out dir);
            // Index 1 of the sorted list is b.jpg, whose 90 by 200 size the label gives as width,
            // then height.
            app.Control<CEnhancedListBox>("__main_viewlistbox").SelectedIndex = 1;
            CEnhancedImage image = app.Control<CEnhancedImage>("__main_viewimage");
            Assert.Equal(new Size(90, 200), image.Image.Size);
            Assert.Equal("90 x 200", app.Control<CEnhancedLabel>("__main_viewlabel").Text);
            CEnhancedForm form = app.Control<CEnhancedForm>("__main_form2");
            // The image must grow past 120 wide, the size it returns to after OK, yet stay inside
            // the form, with the size label below it.
            Assert.True(image.Width > 120 && image.Right <= form.ClientSize.Width);
            Assert.True(app.Control<CEnhancedLabel>("__main_viewlabel").Top >= image.Bottom);
            Assert.True(app.Control<CEnhancedLabel>("__main_viewlabel").Bottom <= form.ClientSize.Height);
        }

        [Fact]
        public void OkMakesTheChosenPictureTheLastAndPreviewsIt()
        {
            string dir;
            b4p app = OpenViewer(out dir);
            app.Control<CEnhancedListBox>("__main_viewlistbox").SelectedIndex = 1;
            app.Control<CEnhancedMenu>("__main_viewok").PerformClick();
            Assert.False(app.Control<CEnhancedForm>("__main_form2").Visible);
            // OK stores the chosen file as the last image both in memory and on the twelfth line
            // of settings.cfg, which is index 11 of ReadAllLines.
            Assert.Equal(dir + "\\b.jpg", app.var__main_lastimage);
            Assert.Equal(dir + "\\b.jpg", File.ReadAllLines(Path.Combine(dir, "settings.cfg"))[11]);
            Assert.Equal("90 x 200", app.Control<CEnhancedLabel>("__main_previewinfo").Text);
            Assert.True(app.Control<CEnhancedMenu>("__main_showedit").Enabled);
            Assert.Empty(app.__main_imagelist1);
            Assert.Equal(new Size(120, 160), app.Control<CEnhancedImage>("__main_viewimage").Size);
        }

        [Fact]
        public void CloseLeavesThePreviewAndTheNextOkStillPreviews()
        {
            string dir;
            b4p app = OpenViewer(out dir);
            app.Control<CEnhancedListBox>("__main_viewlistbox").SelectedIndex = 0;
            app.Control<CEnhancedMenu>("__main_viewclose").PerformClick();
            Assert.False(app.Control<CEnhancedForm>("__main_form2").Visible);
            Assert.False(app.Control<CEnhancedLabel>("__main_previewinfo").Visible);
            // Choosing a.png and then closing stores nothing, so entry 11 of the settings stays
            // empty.
            Assert.Equal("", ((string[]) app.var__main_settings)[11]);
            // Reopening the viewer after Close must still let OK preview a picture; index 2 is
            // c.bmp, which is 30 by 40.
            app.Control<CEnhancedMenu>("__main_viewer").PerformClick();
            app.Control<CEnhancedListBox>("__main_viewlistbox").SelectedIndex = 2;
            app.Control<CEnhancedMenu>("__main_viewok").PerformClick();
            Assert.Equal("30 x 40", app.Control<CEnhancedLabel>("__main_previewinfo").Text);
        }

        [Fact]
        public void BrowsingToAFolderWithoutPicturesEmptiesTheList()
        {
            string dir, empty = TestApp.NewDir();
            b4p app = OpenViewer(out dir);
            // A picture is selected first, so the empty list and null image below show the old
            // choice being cleared.
            app.Control<CEnhancedListBox>("__main_viewlistbox").SelectedIndex = 0;
            // Chooses the folder in the tree as its OK does, while the viewer waits for it.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                timer.Stop();
                app.Control<CEnhancedTextBox>("__main_viewfolder").Text = empty;
                app.Control<CEnhancedForm>("__main_treeholder").Close();
            };
            timer.Start();
            app.Control<CEnhancedButton>("__main_viewbrowse").PerformClick();
            Assert.Empty(app.Control<CEnhancedListBox>("__main_viewlistbox").Items);
            Assert.Null(app.Control<CEnhancedImage>("__main_viewimage").Image);
        }
    }
}
