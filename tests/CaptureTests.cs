/*
 * Checks the capture paths: the quick and shoot command-line modes started through TestApp, the
 * shoot menu, a silent run of the program as its own process, and each offered file format. Most
 * tests write a settings file with a counter of 41 so that file names are predictable, then look
 * at the pictures left in the folder and at the settings written back.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Capture.Tests
{
    public class CaptureTests
    {
        private static string SettingsFile(string dir, string repeat, string count, string pattern)
        {
            // Slot 6 is the repeat flag, 7 the repeat time, 8 the repeat count, 12 the counter
            // that %n shows and 13 the name pattern.
            File.WriteAllLines(Path.Combine(dir, "settings.cfg"), new[] { "t", "true", "false", "", "false", "15", repeat, "1", count, "PNG", dir, "", "41", pattern });
            return dir;
        }

        [Fact]
        public void QuickWritesOneNamedShotCountsItAndPreviewsIt()
        {
            string dir = SettingsFile(TestApp.NewDir(), "true", "5", "shot%n");
            b4p app = TestApp.Start(dir, "quick");
            string shot = Path.Combine(dir, "shot0041.png");
            // Repeat is on with a count of 5, yet quick leaves one file, its %n the counter 41
            // padded to four digits.
            Assert.Equal(new[] { shot }, Directory.GetFiles(dir, "*.png"));
            string[] saved = File.ReadAllLines(Path.Combine(dir, "settings.cfg"));
            // Slot 11 now holds the new file's path, and the counter has moved on to 42.
            Assert.Equal(dir + "\\shot0041.png", saved[11]);
            Assert.Equal("42", saved[12]);
            Assert.Equal("240 x 320", app.Control<CEnhancedLabel>("__main_previewinfo").Text);
        }

        [Fact]
        public void ShootWithRepeatTakesTheCountOfShotsApart()
        {
            string dir = SettingsFile(TestApp.NewDir(), "true", "2", "s%n");
            Stopwatch clock = Stopwatch.StartNew();
            TestApp.Start(dir, "shoot");
            // Two shots with a repeat time of 1 must take at least 1000 ms in all.
            Assert.True(clock.ElapsedMilliseconds >= 1000);
            Assert.Equal(new[] { "s0041.png", "s0042.png" }, Directory.GetFiles(dir, "*.png").Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void ShootMenuWritesAShotAndPreviewsIt()
        {
            string dir = SettingsFile(TestApp.NewDir(), "false", "5", "m%n");
            b4p app = TestApp.Start(dir);
            Assert.False(app.Control<CEnhancedLabel>("__main_previewinfo").Visible);
            app.Control<CEnhancedMenu>("__main_shoot").PerformClick();
            Assert.Equal(new[] { Path.Combine(dir, "m0041.png") }, Directory.GetFiles(dir, "*.png"));
            Assert.True(app.Control<CEnhancedLabel>("__main_previewinfo").Visible);
            Assert.True(app.Control<CEnhancedMenu>("__main_showedit").Enabled);
        }

        [Fact]
        public void SilentQuickWritesTheShotAndExitsWithNoWindow()
        {
            string dir = TestApp.NewDir();
            File.Copy(typeof(b4p).Assembly.Location, Path.Combine(dir, "Capture.exe"));
            // With no settings file the defaults apply, so the one picture is a JPG.
            Process run = Process.Start(new ProcessStartInfo("mono", "Capture.exe quick silent") { WorkingDirectory = dir, UseShellExecute = false });
            Assert.True(run.WaitForExit(30000));
            Assert.Equal(0, run.ExitCode);
            Assert.Single(Directory.GetFiles(dir, "*.jpg"));
        }

        [Fact]
        public void EachOfferedFormatIsWrittenAsThatFormat()
        {
            string dir = TestApp.NewDir();
            b4p app = TestApp.Start(dir);
            ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Gif };
            CEnhancedCombo offered = app.Control<CEnhancedCombo>("__main_settingsformat");
            for (int i = 0; i < offered.Items.Count; i++)
            {
                string file = Path.Combine(dir, "f" + i);
                app.Raise("__main_docapture", file, (string) offered.Items[i]);
                // Reading the bytes first keeps the file closed, and RawFormat shows the encoding
                // really written, as the name has no extension.
                using (Image written = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
                {
                    Assert.Equal(formats[i].Guid, written.RawFormat.Guid);
                }
            }
        }
    }
}
