/*
 * Checks the shooting settings form. OK must write each value to its slot of settings.cfg so that
 * a new start of the program shows it again, while cancel stores nothing. Further tests cover the
 * list of open windows, the help panel, and the layout redone on resize keeping what was chosen.
 * FormValues reads the controls in the order of Slots, so the form and the file can be compared
 * slot by slot.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Capture.Tests
{
    public class SettingsTests
    {
        private static b4p OpenSettings(string dir)
        {
            b4p app = TestApp.Start(dir);
            // The menu must open the settings form, which every test here works on.
            app.Control<CEnhancedMenu>("__main_shootsettings").PerformClick();
            Assert.True(app.Control<CEnhancedForm>("__main_form3").Visible);
            return app;
        }

        [Fact]
        public void OkStoresEverySlotAndARestartShowsThem()
        {
            string dir = TestApp.NewDir();
            b4p app = OpenSettings(dir);
            // Choosing timed sets screen and application off, which shows in slots 1 and 2 as
            // false.
            app.Control<CEnhancedRadioBtn>("__main_typetimed").PerformClick();
            app.Control<CEnhancedNumUpDown>("__main_settingstime").Text = "20";
            app.Control<CEnhancedCheckBox>("__main_settingsrepeat").Checked = true;
            app.Control<CEnhancedNumUpDown>("__main_settingsrepeattime").Text = "40";
            app.Control<CEnhancedNumUpDown>("__main_settingsrepeattotal").Text = "7";
            app.Control<CEnhancedCombo>("__main_settingsformat").SelectedIndex = 1;
            // Text that is not ASCII is stored and read back as written.
            app.Control<CEnhancedTextBox>("__main_settingsfolder").Text = "截图";
            app.Control<CEnhancedTextBox>("__main_settingsfilename").Text = "pic_%n";
            app.Control<CEnhancedMenu>("__main_settingsok").PerformClick();
            Assert.False(app.Control<CEnhancedForm>("__main_form3").Visible);
            string[] file = File.ReadAllLines(Path.Combine(dir, "settings.cfg"));
            string[] expected = { "false", "false", "true", "20", "true", "40", "7", "PNG", "截图", "pic_%n" };
            Assert.Equal(expected, Slots.Select(slot => file[slot]));
            // OpenSettings starts a second program in the same folder, so these values come from
            // the file, not from the first form.
            Assert.Equal(expected, FormValues(OpenSettings(dir)));
        }

        /// <summary>
        /// Slot 3, the chosen window title, is checked in
        /// ApplicationModeListsTheOpenWindowsAndKeepsTheChoice.
        /// </summary>
        private static readonly int[] Slots = { 1, 2, 4, 5, 6, 7, 8, 9, 10, 13 };

        // What the form shows for the slots above, in their order.
        private static string[] FormValues(b4p app)
        {
            string[] names = { "typescreen", "typeapp", "typetimed", "settingstime", "settingsrepeat", "settingsrepeattime", "settingsrepeattotal", "settingsformat", "settingsfolder", "settingsfilename" };
            // Radio buttons and check boxes give their state as "true" or "false", the way the
            // file stores it; every other control gives its text.
            return names.Select(name => app.htControls["__main_" + name]).Select(c => c is RadioButton r ? r.Checked.ToString().ToLower() : c is CheckBox b ? b.Checked.ToString().ToLower() : ((Control) c).Text).ToArray();
        }

        [Fact]
        public void CancelStoresNothingAndAReopenShowsTheSavedValues()
        {
            string dir = TestApp.NewDir();
            b4p app = OpenSettings(dir);
            string[] saved = FormValues(app);
            app.Control<CEnhancedRadioBtn>("__main_typetimed").PerformClick();
            app.Control<CEnhancedNumUpDown>("__main_settingstime").Text = "20";
            app.Control<CEnhancedTextBox>("__main_settingsfilename").Text = "changed";
            app.Control<CEnhancedRadioBtn>("__main_typeapp").PerformClick();
            app.Control<CEnhancedListBox>("__main_applist").SelectedIndex = 0;
            app.Control<CEnhancedMenu>("__main_settingscancel").PerformClick();
            // Picking a window and then cancelling leaves slot 3 empty, and as no file existed,
            // none is written.
            Assert.Equal("", ((string[]) app.var__main_settings)[3]);
            Assert.False(app.Control<CEnhancedForm>("__main_form3").Visible);
            Assert.False(File.Exists(Path.Combine(dir, "settings.cfg")));
            app.Control<CEnhancedMenu>("__main_shootsettings").PerformClick();
            // The form is filled again from the stored settings, dropping the cancelled edits.
            Assert.Equal(saved, FormValues(app));
        }

        [Fact]
        public void ApplicationModeListsTheOpenWindowsAndKeepsTheChoice()
        {
            string dir = TestApp.NewDir();
            b4p app = OpenSettings(dir);
            CEnhancedListBox list = app.Control<CEnhancedListBox>("__main_applist");
            // The list stays empty until application mode is chosen.
            Assert.Empty(list.Items);
            app.Control<CEnhancedRadioBtn>("__main_typeapp").PerformClick();
            string main = app.var__main_appname;
            // Hardware.GetWindowTitles lists the titles of the shown forms, so both the main
            // window and the open settings form appear.
            Assert.Contains(main, list.Items.Cast<string>());
            Assert.Contains(main + " Settings", list.Items.Cast<string>());
            list.SelectedItem = main;
            app.Control<CEnhancedMenu>("__main_settingsok").PerformClick();
            Assert.Equal(main, File.ReadAllLines(Path.Combine(dir, "settings.cfg"))[3]);

            list = OpenSettings(dir).Control<CEnhancedListBox>("__main_applist");
            // A fresh program selects the stored title again.
            Assert.Equal(main, list.SelectedItem);
        }

        [Fact]
        public void EachHelpButtonShowsItsTextAndXHidesIt()
        {
            b4p app = OpenSettings(TestApp.NewDir());
            CEnhancedPanel panel = app.Control<CEnhancedPanel>("__main_helppanel");
            CEnhancedTextBox text = app.Control<CEnhancedTextBox>("__main_helplabel");
            app.Control<CEnhancedButton>("__main_showhelpfilename").PerformClick();
            Assert.True(new[] { "%y", "%m", "%d", "%h", "%M", "%s", "%n", "%v" }.All(text.Text.Contains));
            string shown = text.Text;
            foreach (string button in new[] { "__main_showhelpapp", "__main_showhelptimed", "__main_showhelprepeat" })
            {
                Assert.True(panel.Visible);
                app.Control<CEnhancedButton>("__main_helpclose").PerformClick();
                Assert.False(panel.Visible);
                app.Control<CEnhancedButton>(button).PerformClick();
                // NotEqual takes the old shown before the assignment stores the new text, so each
                // help text must differ from the one before it.
                Assert.NotEqual(shown, shown = text.Text);
            }
            Assert.True(panel.Visible);
        }

        [Fact]
        public void ResizeLaysTheFormOutAgainAndKeepsUnsavedChoices()
        {
            b4p app = OpenSettings(TestApp.NewDir());
            CEnhancedPanel panel = app.Control<CEnhancedPanel>("__main_panel1");
            app.Control<CEnhancedRadioBtn>("__main_typetimed").PerformClick();
            app.Control<CEnhancedNumUpDown>("__main_settingsrepeattotal").Text = "3";
            app.Control<CEnhancedTextBox>("__main_settingsfilename").Text = "unsaved";
            string[] chosen = FormValues(app);
            panel.Width = 10;
            app.Control<CEnhancedForm>("__main_form3").Width -= 1;
            // Shrinking the panel and then resizing the form shows that the layout is done again,
            // making the panel as wide as the screen.
            Assert.Equal(Screen.PrimaryScreen.Bounds.Width, panel.Width);
            Assert.Equal(chosen, FormValues(app));
            // Slot 4 is still false: the relayout does not store the unsaved timed choice.
            Assert.Equal("false", ((string[]) app.var__main_settings)[4]);
        }
    }
}
