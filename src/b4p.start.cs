/*
 * Starts the program and runs the main and about forms. __main_app_start builds the helpers, one
 * resize handler per form and the folder tree. It then scales the layout for wide screens, reads
 * the settings and handles the command line, in that order, before it shows the main form. On a
 * resize, the main form puts the last picture into __main_imagelist1 for __main_dopreview, which
 * scales it by the size strings var__main_imglastwidth and var__main_imglastheight, and empties
 * the list again afterwards. __main_savesettings writes var__main_settings to settings.cfg in the
 * program folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;
    using dzHW;
    using dzImage;
    using ImageEdit;

    public partial class b4p
    {
        private string __main_app_start()
        {
            try
            {
                this.var__main_appname = this.__main_form1.Text;
                this.var__main_appversion = "1.2";
                this.var__main_cfg = "settings.cfg";
                this.var__main_filtermatrix = new int[9];
                this.__main_img = new ImageLibrary();
                this.__main_imgedit = new ImageEditor();
                this.__main_dz = new Hardware();
                this.flib = new CFormResize(this, "__main_flib", this.__main_form1);
                this.flibform2 = new CFormResize(this, "__main_flibform2", this.__main_form2);
                this.flibform3 = new CFormResize(this, "__main_flibform3", this.__main_form3);
                this.flibedit = new CFormResize(this, "__main_flibedit", this.__main_edit);
                this.flibabout = new CFormResize(this, "__main_flibabout", this.__main_about);
                this.flibtreeholder = new CFormResize(this, "__main_flibtreeholder", this.__main_treeholder);
                this.__main_st_tv = new TreeView();
                this.__main_treeholder.Controls.Add(this.__main_st_tv);
                // Selecting a node reaches __main_st_tv_afterselect through Raise, and that
                // handler lists the node's subfolders.
                this.__main_st_tv.AfterSelect += delegate { this.Raise("__main_st_tv_afterselect"); };
                // The formats __main_docapture writes; the first is the default of slot 9.
                this.__main_settingsformat.Items.AddRange(new object[] { "JPG", "PNG", "BMP", "GIF" });
                // Only screens wider than 400 pixels are scaled, so a 240- or 320-wide screen
                // keeps the designer layout.
                if (Screen.PrimaryScreen.Bounds.Width > 400.0)
                {
                    this.__main_changetovga();
                }
                // The settings are read before the command line is handled and before the form is
                // shown, so that both can work from the saved values.
                this.__main_getsettings();
                this.__main_handlecommandline();
                this.__main_form1.show();
                // An exception earlier in start-up jumps past these lines, and both buttons keep
                // whatever state the designer gave them.
                this.__main_shoot.Enabled = true;
                this.__main_settings.Enabled = true;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_app_start");
                return "";
            }
        }

        private string __main_changetovga()
        {
            try
            {
                // The designer's places and sizes are for a 240-pixel-wide screen.
                double scale = Screen.PrimaryScreen.Bounds.Width / 240.0;
                // With an 800-wide screen the scale is 800 / 240 ≈ 3.33. A control at Left 10 and
                // Width 100 moves to 33 and grows to 333, the casts dropping the fractions. Forms
                // are skipped, so only their contents move and grow.
                foreach (object item in this.htControls.Values)
                {
                    Control control = item as Control;
                    if (control != null && !(control is Form))
                    {
                        control.Bounds = new Rectangle((int) (control.Left * scale), (int) (control.Top * scale), (int) (control.Width * scale), (int) (control.Height * scale));
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_changetovga");
                return "";
            }
        }

        /// <summary>
        /// Redraws the last picture after a resize, but only while its file still exists.
        /// Path.Combine returns var__main_lastimage unchanged when it is already a full path. The
        /// bitmap stays in __main_imagelist1 only for the draw, which expects it at index 0.
        /// </summary>
        private string __main_flib_resize()
        {
            try
            {
                if (File.Exists(Path.Combine(this.b4pdir, this.var__main_lastimage)))
                {
                    this.__main_imagelist1.Add(this.Other.GetBitmapFromString(this.var__main_lastimage));
                    this.__main_dopreview();
                    this.__main_imagelist1.Clear();
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flib_resize");
                return "";
            }
        }

        private string __main_dopreview()
        {
            try
            {
                // The picture is fitted, its proportions kept, into the room above the size label.
                double width = double.Parse(this.var__main_imglastwidth, cul);
                double height = double.Parse(this.var__main_imglastheight, cul);
                double margin = 5;
                // The width limit comes from the whole screen and the height limit from the
                // label's top, each less a margin on both sides.
                double scale = Math.Min((Screen.PrimaryScreen.Bounds.Width - (2 * margin)) / width, (this.__main_previewinfo.Top - (2 * margin)) / height);
                // The old preview is painted over with the background first, and Invalidate then
                // makes the form repaint.
                this.__main_form1.graphics.Clear(this.__main_form1.BackColor);
                this.__main_form1.graphics.DrawImage((Bitmap) this.__main_imagelist1[0], (float) ((Screen.PrimaryScreen.Bounds.Width - (width * scale)) / 2), (float) margin, (float) (width * scale), (float) (height * scale));
                this.__main_previewinfo.Text = this.var__main_imglastwidth + " x " + this.var__main_imglastheight;
                this.__main_previewinfo.Visible = true;
                this.__main_showedit.Enabled = true;
                this.__main_form1.Invalidate();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_dopreview");
                return "";
            }
        }

        private string __main_savesettings()
        {
            try
            {
                // One line a slot, in slot order, as __main_getsettings reads them.
                using (StreamWriter file = new StreamWriter(Path.Combine(this.b4pdir, this.var__main_cfg), false, Encoding.UTF8))
                {
                    // The file is overwritten each time, since append is false. A null slot
                    // becomes an empty line. Each slot must hold no line break, because
                    // __main_getsettings reads the slots back by line position.
                    foreach (string slot in (string[]) this.var__main_settings)
                    {
                        file.WriteLine(slot);
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_savesettings");
                return "";
            }
        }

        private string __main_close_click()
        {
            try
            {
                this.__main_form1.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_close_click");
                return "";
            }
        }

        /// <summary>
        /// Dismissing the command-line help enables the capture and settings buttons again.
        /// </summary>
        private string __main_commandhelpbutton_click()
        {
            try
            {
                this.__main_commandhelppanel.Visible = false;
                this.__main_shoot.Enabled = true;
                this.__main_settings.Enabled = true;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_commandhelpbutton_click");
                return "";
            }
        }

        private string __main_showabout_click()
        {
            try
            {
                this.__main_about.show();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showabout_click");
                return "";
            }
        }

        private string __main_about_show()
        {
            try
            {
                // Shows the name from the main form's caption, the version set in
                // __main_app_start, and a fixed description.
                this.__main_textbox8.Text = this.var__main_appname + " " + this.var__main_appversion + "\r\n\r\nPocket PC 屏幕捕捉: 全屏, 应用程序窗口, 定时或连续捕捉; 浏览和编辑图片.\r\n\r\n命令行: quick, shoot, silent (菜单 -> 帮助).";
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_about_show");
                return "";
            }
        }

        private string __main_about_close()
        {
            try
            {
                // Closing the about form, by its button or otherwise, brings the main form back.
                this.__main_form1.show();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_about_close");
                return "";
            }
        }

        private string __main_closeabout_click()
        {
            try
            {
                this.__main_about.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_closeabout_click");
                return "";
            }
        }

        private string __main_flibabout_resize()
        {
            try
            {
                // The copyright line follows the title; the text fills the form inside the title's left margin.
                int margin = this.__main_label14.Left;
                this.__main_label15.Left = this.__main_label14.Left + this.__main_label14.Width;
                this.__main_textbox8.Width = this.__main_about.ClientSize.Width - (2 * margin);
                this.__main_textbox8.Height = this.__main_about.ClientSize.Height - this.__main_textbox8.Top - margin;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibabout_resize");
                return "";
            }
        }
    }
}
