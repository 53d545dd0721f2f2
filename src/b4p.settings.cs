/*
 * Runs the settings form (form3) and keeps its choices in the string array var__main_settings, one
 * slot each. The capture-type buttons fill or empty the window list, and the help buttons show
 * texts in one shared help panel. The folder button opens the folder tree and waits until it
 * closes. When the form closes, __main_form3_close copies the choices into the slots and saves
 * them, unless var__main_closethroughcancel differs from "false"; the cancel button sets it to
 * "true" before closing. Every handler catches its own exceptions, reports them through ShowError
 * and returns an empty string either way.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        /// <summary>
        /// Leaving application mode empties the window list, but slot 3 keeps its last window,
        /// since __main_keepchoices never writes that slot.
        /// </summary>
        private string __main_typescreen_click()
        {
            try
            {
                // The window list is filled only in application mode.
                this.__main_applist.Items.Clear();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_typescreen_click");
                return "";
            }
        }

        /// <summary>
        /// Each switch to application mode reads the open windows afresh, so windows opened since
        /// the last visit appear.
        /// </summary>
        private string __main_typeapp_click()
        {
            try
            {
                this.__main_listapps();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_typeapp_click");
                return "";
            }
        }

        /// <summary>
        /// Timed mode, like full screen, uses no window, so the list is emptied the same way.
        /// </summary>
        private string __main_typetimed_click()
        {
            try
            {
                this.__main_applist.Items.Clear();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_typetimed_click");
                return "";
            }
        }

        /// <summary>
        /// Refills the list with the titles that __main_dz reports, then selects the one saved in
        /// slot 3. IndexOf returns -1 when that title is no longer open, and a SelectedIndex of -1
        /// leaves nothing selected instead of throwing.
        /// </summary>
        private string __main_listapps()
        {
            try
            {
                this.__main_applist.Items.Clear();
                this.__main_applist.Items.AddRange(this.__main_dz.GetWindowTitles());
                this.__main_applist.SelectedIndex = this.__main_applist.Items.IndexOf(((string[]) this.var__main_settings)[3]);
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_listapps");
                return "";
            }
        }

        /// <summary>
        /// The four help buttons share one label and one panel. Each sets the label's text and
        /// shows the panel; __main_helpclose_click or the form's show event hides it again.
        /// </summary>
        private string __main_showhelpfilename_click()
        {
            try
            {
                this.__main_helplabel.Text = "文件名由以下标记组成, 保存时替换为:\r\n%y 年, %m 月, %d 日\r\n%h 时, %M 分, %s 秒\r\n%n 计数 (四位数字)\r\n%v 版本号\r\n其他字符照原样保留. 后缀由保存形式决定.";
                this.__main_helppanel.Visible = true;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelpfilename_click");
                return "";
            }
        }

        private string __main_showhelpapp_click()
        {
            try
            {
                this.__main_helplabel.Text = "应用程序: 从列表中选择一个打开的窗口. 开始捕捉时先把这个窗口调到最前面, 等一秒, 再捕捉屏幕.";
                this.__main_helppanel.Visible = true;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelpapp_click");
                return "";
            }
        }

        private string __main_showhelptimed_click()
        {
            try
            {
                this.__main_helplabel.Text = "定时: 开始捕捉后等待所设的秒数, 再捕捉屏幕. 这样可以先打开要捕捉的菜单或窗口.";
                this.__main_helppanel.Visible = true;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelptimed_click");
                return "";
            }
        }

        private string __main_showhelprepeat_click()
        {
            try
            {
                this.__main_helplabel.Text = "间隔时间: 连续捕捉, 每两张之间等待所设的秒数, 直到捕捉了所设的张数.";
                this.__main_helppanel.Visible = true;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showhelprepeat_click");
                return "";
            }
        }

        private string __main_helpclose_click()
        {
            try
            {
                this.__main_helppanel.Visible = false;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_helpclose_click");
                return "";
            }
        }

        /// <summary>
        /// OK only closes the form. The flag must not be "true" at this point, or the close skips
        /// keeping and saving the choices.
        /// </summary>
        private string __main_settingsok_click()
        {
            try
            {
                // form3_close stores the choices, as it does for any close but a cancel.
                this.__main_form3.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_settingsok_click");
                return "";
            }
        }

        /// <summary>
        /// The flag is set before Close because form3_close reads it while the form closes. With
        /// "true" there, it neither keeps nor saves the choices.
        /// </summary>
        private string __main_settingscancel_click()
        {
            try
            {
                this.var__main_closethroughcancel = "true";
                // The list stores its window in the settings at once, so the saved ones are read back.
                this.__main_getsettings();
                this.__main_form3.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_settingscancel_click");
                return "";
            }
        }

        /// <summary>
        /// A help text left open on the last visit is hidden each time the form appears.
        /// </summary>
        private string __main_form3_show()
        {
            try
            {
                this.__main_helppanel.Visible = false;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_form3_show");
                return "";
            }
        }

        private string __main_form3_close()
        {
            try
            {
                // Only the exact string "false" stores the choices. With "true", what was typed is
                // dropped, and the values the cancel read back stay in the slots.
                if (LCompareEqual(this.var__main_closethroughcancel, "false"))
                {
                    this.__main_keepchoices();
                    this.__main_savesettings();
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_form3_close");
                return "";
            }
        }

        /// <summary>
        /// The clone lets keepchoices record the unsaved choices for the re-layout without touching
        /// the live slots. The original array is put back afterwards, so a later cancel or save
        /// still starts from the earlier values.
        /// </summary>
        private string __main_flibform3_resize()
        {
            try
            {
                // The layout is laid anew by shootsettings_click, which fills the form from the
                // slots: it is given a copy that holds the form's unsaved choices.
                object saved = this.var__main_settings;
                // Clone makes a shallow copy, which is enough here because the elements are
                // immutable strings.
                this.var__main_settings = ((string[]) saved).Clone();
                this.__main_keepchoices();
                this.__main_shootsettings_click();
                this.var__main_settings = saved;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibform3_resize");
                return "";
            }
        }

        /// <summary>
        /// Fills the tree down to the folder now in the box and shows it. It then pumps window
        /// messages every 20 ms while var__main_treeviewactive is "true", so the call returns only
        /// once something else clears that flag. __main_treeviewok_click writes the chosen path
        /// into __main_settingsfolder before the tree closes.
        /// </summary>
        private string __main_settingsbrowse_click()
        {
            try
            {
                this.__main_st_firstcall(this.__main_settingsfolder.Text);
                this.__main_treeholder.show();
                while (this.var__main_treeviewactive == "true")
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_settingsbrowse_click");
                return "";
            }
        }

        // Puts the form's choices in their slots (the up-down controls are read through Text, as
        // they are filled: under Mono their Value can lag behind a Text set by the program).
        private string __main_keepchoices()
        {
            try
            {
                // Slot map: 1 full screen, 2 application, 4 timed, 5 wait, 6 repeat, 7 interval, 8
                // count, 9 format, 10 folder, 13 file name. Slots 0, 3, 11 and 12 are left as they
                // are; slot 11 is written by the viewer's OK. A var__main_settings that is not a
                // string array throws on the cast and ends in the catch.
                string[] settings = (string[]) this.var__main_settings;
                // bool.ToString gives "True" or "False", and lower-casing turns these into the
                // "true" and "false" strings that the other flags compare against.
                settings[1] = this.__main_typescreen.Checked.ToString(cul).ToLower(cul);
                settings[2] = this.__main_typeapp.Checked.ToString(cul).ToLower(cul);
                settings[4] = this.__main_typetimed.Checked.ToString(cul).ToLower(cul);
                settings[5] = this.__main_settingstime.Text;
                settings[6] = this.__main_settingsrepeat.Checked.ToString(cul).ToLower(cul);
                settings[7] = this.__main_settingsrepeattime.Text;
                settings[8] = this.__main_settingsrepeattotal.Text;
                settings[9] = this.__main_settingsformat.Text;
                settings[10] = this.__main_settingsfolder.Text;
                settings[13] = this.__main_settingsfilename.Text;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_keepchoices");
                return "";
            }
        }
    }
}
