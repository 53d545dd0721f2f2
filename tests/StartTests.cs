/*
 * Checks start-up: the defaults when there is no settings file, the preview of the last picture
 * named in the file, a short file, the command help and about screens, closing, and the tokens in
 * file names. Each test starts the program in a new folder through TestApp and reads its state
 * from the b4p instance's fields and controls.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Capture.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsWithDefaultsWithoutSettingsFile()
        {
            string dir = TestApp.NewDir();
            b4p app = TestApp.Start(dir);
            string[] settings = (string[]) app.var__main_settings;
            // A missing settings file is not an error: lastError stays null and defaults fill the
            // slots.
            Assert.Null(app.lastError);
            Assert.Equal("JPG", settings[9]);
            // The default picture folder is the program's own folder, b4pdir.
            Assert.Equal(dir, settings[10]);
            CEnhancedForm main = app.Control<CEnhancedForm>("__main_form1");
            Assert.Same(main, app.mainForm);
            Assert.True(main.Visible);
            Assert.Equal(app.var__main_appname, main.Text);
            Assert.True(app.Control<CEnhancedMenu>("__main_shoot").Enabled);
            Assert.True(app.Control<CEnhancedMenu>("__main_settings").Enabled);
            // Editing stays off until there is a last picture.
            Assert.False(app.Control<CEnhancedMenu>("__main_showedit").Enabled);
            Assert.Equal("JPG", app.Control<CEnhancedCombo>("__main_settingsformat").Items[0]);
        }

        [Fact]
        public void PreviewsTheLastPictureOfTheSettingsFile()
        {
            string dir = TestApp.NewDir();
            using (Bitmap picture = new Bitmap(120, 80))
            {
                Graphics.FromImage(picture).Clear(Color.Red);
                picture.Save(Path.Combine(dir, "last.png"));
            }
            File.WriteAllLines(Path.Combine(dir, "settings.cfg"), new[] { "t", "true", "false", "", "false", "15", "false", "30", "10", "PNG", dir, "last.png", "3", "%n" });
            b4p app = TestApp.Start(dir);
            Assert.Equal("PNG", ((string[]) app.var__main_settings)[9]);
            Assert.Equal("120 x 80", app.Control<CEnhancedLabel>("__main_previewinfo").Text);
            Assert.True(app.Control<CEnhancedMenu>("__main_showedit").Enabled);
            // 120x80 fitted to the 230 pixels beside the margins keeps its proportions: 230x153.
            Bitmap shown = ReadBackground(app.Control<CEnhancedForm>("__main_form1"));
            // (120, 80) is well inside the fitted picture and (10, 150) inside its lower left,
            // while (10, 165) lies past its bottom edge.
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(120, 80).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(10, 150).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), shown.GetPixel(10, 165).ToArgb());
        }

        [Fact]
        public void ShortSettingsFileReadsMissingLinesAsEof()
        {
            string dir = TestApp.NewDir();
            // Only slots 0 to 2 are present.
            File.WriteAllLines(Path.Combine(dir, "settings.cfg"), new[] { "t", "false", "true" });
            b4p app = TestApp.Start(dir);
            string[] settings = (string[]) app.var__main_settings;
            Assert.Equal("true", settings[2]);
            // Missing lines read as "@eof@" rather than failing, up to the last slot, 13.
            Assert.Equal("@eof@", settings[3]);
            Assert.Equal("@eof@", settings[13]);
        }

        [Fact]
        public void CommandHelpOpensAndItsCloseButtonHidesIt()
        {
            b4p app = TestApp.Start(TestApp.NewDir());
            app.Click("__main_showcommandhelp");
            Assert.True(app.Control<CEnhancedPanel>("__main_commandhelppanel").Visible);
            // While the help panel is shown, the shoot menu is disabled; closing the panel turns
            // the menus on again.
            Assert.False(app.Control<CEnhancedMenu>("__main_shoot").Enabled);
            app.Click("__main_commandhelpbutton");
            Assert.False(app.Control<CEnhancedPanel>("__main_commandhelppanel").Visible);
            Assert.True(app.Control<CEnhancedMenu>("__main_shoot").Enabled);
            Assert.True(app.Control<CEnhancedMenu>("__main_settings").Enabled);
        }

        [Fact]
        public void AboutOpensWithItsTextAndCloses()
        {
            b4p app = TestApp.Start(TestApp.NewDir());
            app.Control<CEnhancedMenu>("__main_showabout").PerformClick();
            CEnhancedForm about = app.Control<CEnhancedForm>("__main_about");
            Assert.True(about.Visible);
            Assert.StartsWith(app.var__main_appname + " " + app.var__main_appversion, app.Control<CEnhancedTextBox>("__main_textbox8").Text);
            Assert.True(app.Control<CEnhancedTextBox>("__main_textbox8").Right <= about.ClientSize.Width);
            CEnhancedLabel copyright = app.Control<CEnhancedLabel>("__main_label15");
            Assert.True(TextRenderer.MeasureText(copyright.Text, copyright.Font).Width <= copyright.Width);
            app.Control<CEnhancedMenu>("__main_closeabout").PerformClick();
            Assert.False(about.Visible);
            Assert.True(app.mainForm.Visible);
        }

        [Fact]
        public void CloseEndsTheProgram()
        {
            b4p app = TestApp.Start(TestApp.NewDir());
            app.Click("__main_close");
            // Close disposes the main form, ending the program.
            Assert.True(app.mainForm.IsDisposed);
        }

        [Fact]
        public void FileNameTokensAreReplaced()
        {
            b4p app = TestApp.Start(TestApp.NewDir());
            string[] settings = (string[]) app.var__main_settings;
            // The array is changed in place; the test relies on the sub reading this same array.
            settings[13] = "%y|%m|%d|%h|%M|%s|%n|%v";
            settings[12] = "7";
            // The sub is taken from htSubs as a del0 and called directly, with no event raised.
            string[] parts = ((del0) app.htSubs["__main_returnfilename"])().Split('|');
            Assert.Equal(System.DateTime.Now.Year.ToString(), parts[0]);
            Assert.Equal(System.DateTime.Now.Month.ToString("D2"), parts[1]);
            Assert.Equal(2, parts[4].Length);
            // Counter 7 shows as %n padded to four digits, and the fifth token, %M, is two
            // characters.
            Assert.Equal("0007", parts[6]);
            Assert.Equal("12", parts[7]);
        }

        private static Bitmap ReadBackground(CEnhancedForm form)
        {
            // Reads the form's private background bitmap, where the preview is drawn.
            return (Bitmap) typeof(CEnhancedForm).GetField("background", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }
    }
}
