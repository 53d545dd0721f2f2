/*
 * Runs the picture viewer (form2), which lists the pictures of a folder and shows the one picked
 * along with its size. On OK the picked picture becomes the last picture: it is saved in slot 11
 * and handed to the main form's preview. The folder starts as slot 10 and can be changed through
 * the folder tree. var__main_closethroughcancel tells the form's close which button ended the
 * visit: opening the viewer sets it to "false", and the close button sets it to "true".
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        // Lists the pictures of the folder in __main_viewfolder, those in a format the program
        // writes, by name, and clears the picture shown.
        private void __main_listpictures()
        {
            // Only the extension counts: it is upper-cased without the dot and must match one of
            // the format list's items, so "a.Png" is kept and "b.jpeg" is not. A missing folder
            // throws, and the exception reaches the caller's catch, since this method has none.
            string[] names = Directory.GetFiles(this.__main_viewfolder.Text).Select(Path.GetFileName)
                .Where(name => this.__main_settingsformat.Items.Contains(Path.GetExtension(name).TrimStart('.').ToUpper(cul)))
                .OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray();
            this.__main_viewlistbox.Items.Clear();
            this.__main_viewlistbox.Items.AddRange(names);
            // The picture and size shown before are cleared, because the new list may no longer
            // hold that name.
            this.__main_viewimage.Image = null;
            this.__main_viewlabel.Text = "";
        }

        private string __main_viewer_click()
        {
            try
            {
                // A cancel of the last visit must not keep this one's OK from drawing the preview.
                this.var__main_closethroughcancel = "false";
                this.__main_viewfolder.Text = ((string[]) this.var__main_settings)[10];
                this.__main_listpictures();
                this.__main_form2.show();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewer_click");
                return "";
            }
        }

        private string __main_viewbrowse_click()
        {
            try
            {
                this.__main_st_firstcall(this.__main_viewfolder.Text);
                this.__main_treeholder.show();
                while (this.var__main_treeviewactive == "true")
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // The list is rebuilt after the tree closes, whether a new folder was picked or
                // not.
                this.__main_listpictures();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewbrowse_click");
                return "";
            }
        }

        private string __main_viewlistbox_selectionchanged(string var__main_index, string var__main_value)
        {
            try
            {
                // The image list is emptied first so that index 0 holds the new picture. The path
                // joins folder and name with a backslash. var__main_imagesize holds the width at
                // [0] and the height at [1], giving a label such as "640 x 480".
                this.__main_viewimagelist.Clear();
                this.__main_viewimagelist.Add(this.Other.GetBitmapFromString(this.__main_viewfolder.Text + "\\" + var__main_value));
                this.__main_viewimage.Image = (Bitmap) this.__main_viewimagelist[0];
                this.var__main_imagesize = this.__main_img.ImageSize((Bitmap) this.__main_viewimagelist[0]);
                this.__main_viewlabel.Text = ((int[]) this.var__main_imagesize)[0].ToString(cul) + " x " + ((int[]) this.var__main_imagesize)[1].ToString(cul);
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewlistbox_selectionchanged");
                return "";
            }
        }

        private string __main_viewok_click()
        {
            try
            {
                // With nothing selected, SelectedIndex is -1 and Items throws, so nothing is saved
                // or passed on.
                this.var__main_lastimage = this.__main_viewfolder.Text + "\\" + this.__main_viewlistbox.Items[this.__main_viewlistbox.SelectedIndex].ToString();
                ((string[]) this.var__main_settings)[11] = this.var__main_lastimage;
                this.__main_savesettings();
                // form2_close draws the preview from __main_imagelist1 while the form closes.
                this.__main_imagelist1.Clear();
                this.__main_imagelist1.Add(this.__main_viewimagelist[0]);
                this.var__main_imagesize = this.__main_img.ImageSize((Bitmap) this.__main_imagelist1[0]);
                // The size strings are set before Close because the preview drawn while the form
                // closes scales by them.
                this.var__main_imglastwidth = ((int[]) this.var__main_imagesize)[0].ToString(cul);
                this.var__main_imglastheight = ((int[]) this.var__main_imagesize)[1].ToString(cul);
                this.__main_form2.Close();
                // The list is emptied only after the close, since the preview needs the picture
                // while it is being drawn.
                this.__main_imagelist1.Clear();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewok_click");
                return "";
            }
        }

        private string __main_viewclose_click()
        {
            try
            {
                // The flag makes the form's close skip the preview.
                this.var__main_closethroughcancel = "true";
                this.__main_form2.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_viewclose_click");
                return "";
            }
        }

        private string __main_flibform2_resize()
        {
            try
            {
                // The folder box's left edge is the margin; the list keeps its width and the picture
                // takes the rest of the form, with its size label below it.
                int margin = this.__main_viewfolder.Left;
                Size room = this.__main_form2.ClientSize;
                this.__main_viewbrowse.Left = room.Width - margin - this.__main_viewbrowse.Width;
                this.__main_viewfolder.Width = this.__main_viewbrowse.Left - margin;
                this.__main_viewlistbox.Height = room.Height - this.__main_viewlistbox.Top - margin;
                this.__main_viewimage.Left = this.__main_viewlistbox.Left + this.__main_viewlistbox.Width + margin;
                this.__main_viewimage.Width = room.Width - this.__main_viewimage.Left - margin;
                this.__main_viewimage.Height = room.Height - this.__main_viewimage.Top - this.__main_viewlabel.Height - margin;
                this.__main_viewlabel.Left = this.__main_viewimage.Left;
                this.__main_viewlabel.Top = this.__main_viewimage.Top + this.__main_viewimage.Height;
                this.__main_viewlabel.Width = this.__main_viewimage.Width;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibform2_resize");
                return "";
            }
        }
    }
}
