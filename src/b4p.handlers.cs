/*
 * Event handlers for a screen-capture form. They lay out and fill the settings and help panels
 * from the primary screen size and the saved settings array, and keep string flags
 * ("true"/"false") that other handlers read. Each handler returns an empty string, and any
 * exception goes to ShowError with the handler's own name. The edit mouse-up handler marks a
 * selected region as ready, and the blur handler acts only once that has happened.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;
    using dzHW;
    using dzImage;

    public partial class b4p
    {
        /// <summary>
        /// Sizes every settings control to the primary screen, loads the saved values into them,
        /// and then shows form3. Any exception in the try block stops the remaining steps, so form3
        /// is not shown. For example, bool.Parse throws on a missing or non-boolean entry,
        /// including the "" that a null entry is turned into.
        /// </summary>
        private string __main_shootsettings_click()
        {
            string repeatTotalValue = "";
            string appValue = "";
            string timedValue = "";
            string margin = "";
            string screenValue = "";
            string formatValue = "";
            string folderValue = "";
            string fileNameValue = "";
            string repeatTimeValue = "";
            string timeValue = "";
            string repeatValue = "";
            string index = "";
            double lastIndex;
            double counter;
            try
            {
                this.__main_form3.Text = this.var__main_appname + " Settings";
                this.var__main_closethroughcancel = "false";
                // The three up-down controls are bounded to 1..5000 before the saved text is
                // assigned below.
                this.__main_settingstime.Minimum = 1M;
                this.__main_settingstime.Maximum = 5000M;
                this.__main_settingsrepeattime.Minimum = 1M;
                this.__main_settingsrepeattime.Maximum = 5000M;
                this.__main_settingsrepeattotal.Minimum = 1M;
                this.__main_settingsrepeattotal.Maximum = 5000M;
                // The margin is kept as a string and parsed at each use; a "" margin would place
                // controls at 0 and add no gaps.
                margin = "4";
                this.__main_panel1.Top = 0;
                this.__main_panel1.Left = 0;
                this.__main_panel1.Width = Screen.PrimaryScreen.Bounds.Width;
                // The panel covers the full screen width and the screen height minus 52, e.g. 320
                // gives 268.
                this.__main_panel1.Height = Screen.PrimaryScreen.Bounds.Height - 52;
                this.__main_label3.Top = (margin == "") ? 0 : int.Parse(margin, cul);
                this.__main_label3.Left = (margin == "") ? 0 : int.Parse(margin, cul);
                this.__main_showhelpfilename.Top = this.__main_label3.Top;
                // The filename row is laid out right to left. The help button is pinned to the
                // right margin first, the format combo sits against it, and the filename box takes
                // whatever width is left, so each is placed from the one before it.
                this.__main_showhelpfilename.Left = (Screen.PrimaryScreen.Bounds.Width - this.__main_showhelpfilename.Width) - ((margin == "") ? 0 : int.Parse(margin, cul));
                this.__main_settingsformat.Top = this.__main_label3.Top;
                this.__main_settingsformat.Left = this.__main_showhelpfilename.Left - this.__main_settingsformat.Width;
                this.__main_settingsfilename.Top = this.__main_label3.Top;
                this.__main_settingsfilename.Left = this.__main_label3.Left + this.__main_label3.Width;
                this.__main_settingsfilename.Width = this.__main_settingsformat.Left - this.__main_settingsfilename.Left;
                this.__main_label11.Left = (margin == "") ? 0 : int.Parse(margin, cul);
                this.__main_label11.Top = (this.__main_label3.Top + this.__main_label3.Height) + ((margin == "") ? 0 : int.Parse(margin, cul));
                this.__main_settingsfolder.Top = this.__main_label11.Top;
                this.__main_settingsfolder.Left = this.__main_label11.Left + this.__main_label11.Width;
                // The folder width is chosen so the browse button, placed right after it, ends
                // exactly one margin from the screen edge. For example, width 240, folder left 60
                // and browse width 30 give 240-60-4-30 = 146, so the button spans 206 to 236.
                this.__main_settingsfolder.Width = Screen.PrimaryScreen.Bounds.Width - this.__main_settingsfolder.Left - ((margin == "") ? 0 : int.Parse(margin, cul)) - this.__main_settingsbrowse.Width;
                this.__main_settingsbrowse.Left = this.__main_settingsfolder.Left + this.__main_settingsfolder.Width;
                this.__main_settingsbrowse.Top = this.__main_settingsfolder.Top;
                this.__main_typescreen.Left = (margin == "") ? 0 : int.Parse(margin, cul);
                this.__main_typescreen.Top = this.__main_label11.Top + this.__main_label11.Height;
                this.__main_typeapp.Top = this.__main_typescreen.Top + this.__main_typescreen.Height;
                this.__main_typeapp.Left = this.__main_typescreen.Left;
                // The help button's bottom is lined up with the bottom of the app option rather
                // than its top.
                this.__main_showhelpapp.Top = (this.__main_typeapp.Top + this.__main_typeapp.Height) - this.__main_showhelpapp.Height;
                this.__main_showhelpapp.Left = (Screen.PrimaryScreen.Bounds.Width - this.__main_showhelpapp.Width) - ((margin == "") ? 0 : int.Parse(margin, cul));
                this.__main_applist.Top = this.__main_typeapp.Top;
                this.__main_applist.Left = this.__main_typeapp.Left + this.__main_typeapp.Width;
                // The app list fills the gap between the app option and its help button.
                this.__main_applist.Width = this.__main_showhelpapp.Left - this.__main_applist.Left;
                this.__main_typetimed.Left = this.__main_typescreen.Left;
                this.__main_typetimed.Top = this.__main_applist.Top + this.__main_applist.Height;
                // Both labels sit 2 pixels below the timed option's top so their text lines up
                // with it.
                this.__main_label4.Top = this.__main_typetimed.Top + 2;
                this.__main_label5.Top = this.__main_typetimed.Top + 2;
                this.__main_settingstime.Top = this.__main_typetimed.Top;
                this.__main_showhelptimed.Top = this.__main_typetimed.Top;
                // The timed and repeat help buttons share the app help button's column.
                this.__main_showhelptimed.Left = this.__main_showhelpapp.Left;
                this.__main_settingsrepeat.Left = this.__main_typescreen.Left;
                this.__main_settingsrepeat.Top = (this.__main_typetimed.Top + this.__main_typetimed.Height) + ((margin == "") ? 0 : int.Parse(margin, cul));
                this.__main_settingsrepeattime.Top = this.__main_settingsrepeat.Top;
                this.__main_label6.Top = this.__main_settingsrepeat.Top + 3;
                this.__main_label7.Top = this.__main_settingsrepeat.Top + this.__main_settingsrepeat.Height;
                this.__main_settingsrepeattotal.Top = this.__main_settingsrepeat.Top + this.__main_settingsrepeat.Height;
                this.__main_label8.Top = this.__main_label7.Top;
                this.__main_showhelprepeat.Top = this.__main_settingsrepeat.Top;
                this.__main_showhelprepeat.Left = this.__main_showhelpapp.Left;
                this.__main_helppanel.Height = (int) Math.Floor((Screen.PrimaryScreen.Bounds.Height - 52) / 2.0);
                // The help panel is four fifths of the screen width, rounded down, e.g. 240 gives
                // 192. Its height is half of the usable height: screen height minus 52, rounded
                // down.
                this.__main_helppanel.Width = (int) Math.Floor(4 * Screen.PrimaryScreen.Bounds.Width / 5.0);
                this.__main_helpclose.Top = 3;
                this.__main_helpclose.Left = (this.__main_helppanel.Width - this.__main_helpclose.Width) - 3;
                // The help panel's right edge meets the app help button's left edge, so the panel
                // opens to the left of the buttons.
                this.__main_helppanel.Left = this.__main_showhelpapp.Left - this.__main_helppanel.Width;
                // The help label is placed under label10, which this method does not move.
                this.__main_helplabel.Top = this.__main_label10.Top + this.__main_label10.Height;
                this.__main_helplabel.Left = this.__main_label10.Left;
                // The label's Left offset is used again as a bottom and right gap, so the help
                // text has the same margin on each side.
                this.__main_helplabel.Height = (this.__main_helppanel.Height - this.__main_helplabel.Left) - this.__main_helplabel.Top;
                this.__main_helplabel.Width = (this.__main_helppanel.Width - this.__main_helplabel.Left) - this.__main_helplabel.Left;
                // The settings array is read by fixed positions: 1, 2 and 4 for the capture types,
                // 5 to 8 for timing and repeat, 9 for the format, 10 for the folder and 13 for the
                // file name.
                screenValue = ((string[]) this.var__main_settings)[1];
                this.__main_typescreen.Checked = bool.Parse((screenValue == null ? "" : screenValue).ToLower(cul));
                appValue = ((string[]) this.var__main_settings)[2];
                this.__main_typeapp.Checked = bool.Parse((appValue == null ? "" : appValue).ToLower(cul));
                timedValue = ((string[]) this.var__main_settings)[4];
                this.__main_typetimed.Checked = bool.Parse((timedValue == null ? "" : timedValue).ToLower(cul));
                timeValue = ((string[]) this.var__main_settings)[5];
                this.__main_settingstime.Text = timeValue == null ? "" : timeValue;
                repeatValue = ((string[]) this.var__main_settings)[6];
                this.__main_settingsrepeat.Checked = bool.Parse((repeatValue == null ? "" : repeatValue).ToLower(cul));
                repeatTimeValue = ((string[]) this.var__main_settings)[7];
                this.__main_settingsrepeattime.Text = repeatTimeValue == null ? "" : repeatTimeValue;
                repeatTotalValue = ((string[]) this.var__main_settings)[8];
                this.__main_settingsrepeattotal.Text = repeatTotalValue == null ? "" : repeatTotalValue;
                folderValue = ((string[]) this.var__main_settings)[10];
                this.__main_settingsfolder.Text = folderValue == null ? "" : folderValue;
                fileNameValue = ((string[]) this.var__main_settings)[13];
                this.__main_settingsfilename.Text = fileNameValue == null ? "" : fileNameValue;
                // The first format is preselected, so it stays chosen when no item matches the
                // saved format. With an empty list, this assignment throws and the catch handles
                // it.
                this.__main_settingsformat.SelectedIndex = 0;
                index = "0";
                // The scan keeps both a double counter and a string index, and the index string is
                // rebuilt from the counter on each pass.
                lastIndex = this.__main_settingsformat.Items.Count - 1;
                counter = double.Parse(index, cul);
                while (counter <= lastIndex)
                {
                    string item = this.__main_settingsformat.Items[(index == "") ? 0 : int.Parse(index, cul)].ToString();
                    formatValue = ((string[]) this.var__main_settings)[9];
                    // The first item that matches the saved format is selected and ends the loop.
                    // For example, a match on the third item runs the loop with index "0", "1" and
                    // "2" and selects 2.
                    if (RCompareEqual(item, formatValue == null ? "" : formatValue))
                    {
                        this.__main_settingsformat.SelectedIndex = (index == "") ? 0 : int.Parse(index, cul);
                        break;
                    }
                    counter = counter + 1.0;
                    index = counter.ToString(cul);
                }
                // The application list is filled only when the app capture option is checked,
                // before the form is shown.
                if (this.__main_typeapp.Checked)
                {
                    this.__main_listapps();
                }
                // The form is shown last, after layout and values are in place.
                this.__main_form3.show();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_shootsettings_click");
                return "";
            }
        }

        /// <summary>
        /// Clears the flag that marks the tree view as active when its holder closes.
        /// </summary>
        private string __main_treeholder_close()
        {
            try
            {
                this.var__main_treeviewactive = "false";
                return "";
            }
            catch(Exception ex)
            {
                this.ShowError(ex, "__main_treeholder_close");
                return "";
            }
        }

        /// <summary>
        /// Sets the flag that marks form2 as active when it is shown.
        /// </summary>
        private string __main_form2_show()
        {
            try
            {
                this.var__main_form2active = "true";
                return "";
            }
            catch(Exception ex)
            {
                this.ShowError(ex, "__main_form2_show");
                return "";
            }
        }

        /// <summary>
        /// Ends a drag on the edit surface. It stores the end point as strings, marks the drag as
        /// no longer active, and sets the ready flag that the blur handler checks before it
        /// obscures anything.
        /// </summary>
        private string __main_edit_mouseup(string var__main_x, string var__main_y)
        {
            try
            {
                this.var__main_editboxactive = "false";
                this.var__main_editx2 = var__main_x;
                this.var__main_edity2 = var__main_y;
                this.var__main_editboxready = "true";
                return "";
            }
            catch(Exception ex)
            {
                this.ShowError(ex, "__main_edit_mouseup");
                return "";
            }
        }

        /// <summary>
        /// Fills the screen with the command-line help panel and disables the shoot and settings
        /// buttons while it is open.
        /// </summary>
        private string __main_showcommandhelp_click()
        {
            string margin = "";
            try
            {
                this.__main_shoot.Enabled = false;
                this.__main_settings.Enabled = false;
                this.__main_commandhelppanel.Top = 0;
                this.__main_commandhelppanel.Left = 0;
                // For example, a 480x320 screen gives 320-52 = 268, then 216 after the extra cut
                // below.
                this.__main_commandhelppanel.Height = Screen.PrimaryScreen.Bounds.Height - 52;
                // Screens wider than 400 lose a second 52 from the panel height, so the help
                // panel is shorter there.
                if (Screen.PrimaryScreen.Bounds.Width > 400)
                {
                    this.__main_commandhelppanel.Height -= 52;
                }
                this.__main_commandhelppanel.Width = Screen.PrimaryScreen.Bounds.Width;
                // The margin is taken from the help label's current Top, so that one designer
                // value sets the spacing of the whole panel.
                margin = this.__main_commandhelplabel.Top.ToString(cul);
                this.__main_commandhelplabel.Left = (margin == "") ? 0 : int.Parse(margin, cul);
                this.__main_commandhelpbutton.Top = (margin == "") ? 0 : int.Parse(margin, cul);
                // The close button is set one margin in from the panel's right edge, and the
                // label's width runs up to it.
                this.__main_commandhelpbutton.Left = (this.__main_commandhelppanel.Width - ((margin == "") ? 0 : int.Parse(margin, cul))) - this.__main_commandhelpbutton.Width;
                this.__main_commandhelplabel.Width = this.__main_commandhelpbutton.Left - this.__main_commandhelplabel.Left;
                this.__main_commandhelptextbox.Top = (this.__main_commandhelpbutton.Top + this.__main_commandhelpbutton.Height) + ((margin == "") ? 0 : int.Parse(margin, cul));
                this.__main_commandhelptextbox.Left = (margin == "") ? 0 : int.Parse(margin, cul);
                this.__main_commandhelptextbox.Width = this.__main_commandhelppanel.Width - (2 * ((margin == "") ? 0 : int.Parse(margin, cul)));
                // The text box fills the panel from below the button down to one margin above the
                // panel bottom.
                this.__main_commandhelptextbox.Height = (this.__main_commandhelppanel.Height - ((margin == "") ? 0 : int.Parse(margin, cul))) - this.__main_commandhelptextbox.Top;
                // The help text describes the quick, shoot and silent command-line words and the
                // shortcuts that use them.
                this.__main_commandhelptextbox.Text = "Quick Screen Capture\r\n----------------------------------------\r\nquick\r\n\r\nAdd quick to the CapSure command line to just get one capture the current screen.\r\nExample: capsure quick\r\n\r\nCapture with Settings\r\n----------------------------------------\r\nshoot\r\n\r\nAdd shoot to the CapSure command line to do screen captures using your preconfigured settings. If you have selected a specific application to capture, or chose a series of timed captures, etc, using the shoot command will run these settings immediately upon starting CapSure.\r\nExample: capsure shoot\r\n\r\nSilen Captures\r\n----------------------------------------\r\nsilent\r\n\r\nThe silen command cannot be used alone. The silent command is used in conjunction with either quick or shoot. When using shoot or quick, the app takes the screen capture(s) and then shows the preview wondow of the last capture. If silen is used then after the screen captures the application will close.\r\nExample: capsure shoot silent\r\nor\r\nExample: capsure shoot silent\r\n\r\nIncluded Short Cuts\r\n----------------------------------------\r\nCapSure Version 1.11c and later come with pre-configured short cuts that use the commands listed here. You can run these links manually, or assign a hardware button to the links.";
                // The panel is made visible only after every size and the text have been set.
                this.__main_commandhelppanel.Visible = true;
                return "";
            }
            catch(Exception ex)
            {
                this.ShowError(ex, "__main_showcommandhelp_click");
                return "";
            }
        }
          
        /// <summary>
        /// Runs the obscure step only when the edit region is marked ready.
        /// </summary>
        private string __main_obscureblur_click()
        {
            try
            {
                // Any flag value other than "true", including the initial state before a drag,
                // leads to the warning instead of the blur.
                if (!LCompareEqual(this.var__main_editboxready, "true"))
                {
                    // The exclamation box has a single OK button, and the handler then returns
                    // without calling obscure.
                    MessageBox.Show("拖拽您的铁笔选择处理范围.然后选取处理的效果.                                                                       ", "没有选择处理范围                ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    this.__main_obscure();
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscureblur_click");
                return "";
            }
        }
    }
}
