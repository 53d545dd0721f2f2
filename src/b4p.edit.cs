/*
 * Runs the picture editor form. The last saved picture is loaded as a working copy in
 * __main_imagelist3[0] and drawn scaled into the edit form's background, and a red selection
 * rectangle is dragged on its foreground. Selection state is kept as strings: the first corner
 * from mouse down, the second from moves, editboxactive while dragging and editboxready when a
 * selection may be used. The preview offset and scale that __main_doeditpreview stores are what
 * the filter code uses to turn screen corners into picture pixels, so the preview must be drawn
 * before a selection is mapped. Each handler catches its own exceptions, reports them through
 * ShowError and returns an empty string.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_showedit_click()
        {
            try
            {
                // Showing the form raises its _show event through the form's VisibleChanged
                // handler, which is what loads the picture.
                this.__main_edit.show();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_showedit_click");
                return "";
            }
        }

        private string __main_edit_show()
        {
            try
            {
                // The last saved picture becomes the working picture, with no selection.
                this.__main_imagelist3.Clear();
                // Clearing before adding leaves exactly one picture at index 0, the one every edit
                // reads and replaces.
                this.__main_imagelist3.Add(this.Other.GetBitmapFromString(this.var__main_lastimage));
                // Resetting both flags means mouse moves draw nothing and the filters refuse to
                // run until a new selection is made.
                this.var__main_editboxactive = "false";
                this.var__main_editboxready = "false";
                // Filling the whole foreground with the key colour erases any rectangle left from
                // an earlier visit.
                this.__main_edit.line(this.__main_edit.foreGraphics, 0, 0, this.__main_edit.Width, this.__main_edit.Height, this.transColor, true, true);
                this.__main_doeditpreview();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_show");
                return "";
            }
        }

        private string __main_edit_close()
        {
            try
            {
                // The main form's preview is drawn again from the last picture, as its resize does.
                this.__main_flib_resize();
                // Bringing the main form forward again after its preview has been redrawn returns
                // the user to it.
                this.__main_form1.show();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_close");
                return "";
            }
        }

        private string __main_doeditpreview()
        {
            try
            {
                // The picture is fitted, its proportions kept, and centred above the 52 pixels left free at
                // the bottom; a stylus point maps to the pixel (point - offset) / reduce.
                Bitmap picture = (Bitmap) this.__main_imagelist3[0];
                // For an edit form of 480 x 640 and a 1600 x 1200 picture, the width ratio is 0.3
                // and the height ratio is 588 / 1200 = 0.49, so reduce is 0.3. A picture smaller
                // than the area gets a reduce above 1 and is enlarged.
                double reduce = Math.Min(this.__main_edit.Width / (double) picture.Width, (this.__main_edit.Height - 52) / (double) picture.Height);
                // Stored as invariant strings because the filter, caption and selection code parse
                // them back to map points.
                this.var__main_editpreviewreduce = reduce.ToString(cul);
                // Continuing the example: x = floor((480 - 480) / 2) = 0 and y = floor((588 - 360)
                // / 2) = 114.
                this.var__main_editpreviewx = Math.Floor((this.__main_edit.Width - (picture.Width * reduce)) / 2).ToString(cul);
                this.var__main_editpreviewy = Math.Floor((this.__main_edit.Height - 52 - (picture.Height * reduce)) / 2).ToString(cul);
                // Clearing first removes the edges of an earlier, larger preview that the new one
                // would not cover.
                this.__main_edit.graphics.Clear(this.__main_edit.BackColor);
                // The offsets are parsed back from the stored strings, so the picture is drawn at
                // the same floored position the mapping uses.
                this.__main_edit.graphics.DrawImage(picture, float.Parse(this.var__main_editpreviewx, cul), float.Parse(this.var__main_editpreviewy, cul), (float) (picture.Width * reduce), (float) (picture.Height * reduce));
                this.__main_edit.Invalidate();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_doeditpreview");
                return "";
            }
        }

        private string __main_edit_mousedown(string var__main_x, string var__main_y)
        {
            try
            {
                // A new drag starts here. Clearing ready stops the previous selection from being
                // used while the new one is drawn.
                this.var__main_editboxactive = "true";
                this.var__main_editboxready = "false";
                this.var__main_editx1 = var__main_x;
                this.var__main_edity1 = var__main_y;
                this.__main_edit.line(this.__main_edit.foreGraphics, 0, 0, this.__main_edit.Width, this.__main_edit.Height, this.transColor, true, true);
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_mousedown");
                return "";
            }
        }

        private string __main_edit_mousemove(string var__main_x, string var__main_y)
        {
            try
            {
                // Only moves during a drag count. Each move erases the whole foreground and draws
                // the rectangle from the down point to the current point.
                if (LCompareEqual(this.var__main_editboxactive, "true"))
                {
                    // The second corner is kept for mapping by the filters, the caption and
                    // restoreselection.
                    this.var__main_editx2 = var__main_x;
                    this.var__main_edity2 = var__main_y;
                    this.__main_edit.line(this.__main_edit.foreGraphics, 0, 0, this.__main_edit.Width, this.__main_edit.Height, this.transColor, true, true);
                    // int.Parse succeeds because RaiseMouse formats whole pixel numbers with the
                    // same culture.
                    this.__main_edit.line(this.__main_edit.foreGraphics, int.Parse(this.var__main_editx1, cul), int.Parse(this.var__main_edity1, cul), int.Parse(var__main_x, cul), int.Parse(var__main_y, cul), Color.Red, true, false);
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_edit_mousemove");
                return "";
            }
        }

        private string __main_restoreselection()
        {
            try
            {
                // A selection that has been used up is not drawn.
                if (LCompareEqual(this.var__main_editboxready, "true"))
                {
                    // The stored corners are screen points, so this redraws the rectangle where it
                    // was dragged, over a freshly drawn preview.
                    this.__main_edit.line(this.__main_edit.foreGraphics, int.Parse(this.var__main_editx1, cul), int.Parse(this.var__main_edity1, cul), int.Parse(this.var__main_editx2, cul), int.Parse(this.var__main_edity2, cul), Color.Red, true, false);
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_restoreselection");
                return "";
            }
        }

        private string __main_obscure()
        {
            try
            {
                // Blur runs without the ready check that the other two effects make.
                this.__main_obscurefilter("blur");
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscure");
                return "";
            }
        }

        private string __main_obscurefilter(string var__main_kind)
        {
            try
            {
                // The shared filter array is overwritten in place, so any weights left by an
                // earlier filter do not matter.
                int[] matrix = (int[]) this.var__main_filtermatrix;
                int divisor = 0;
                Random random = new Random();
                for (int i = 0; i < 9; i++)
                {
                    // blur averages the neighbours, colour drives each colour of a detailed part to
                    // full or none, random weighs the neighbours at random.
                    matrix[i] = var__main_kind == "blur" ? 1 : var__main_kind == "colour" ? (i == 4 ? 1 : (i % 2 == 0 ? 4 : -4)) : random.Next(1, 10);
                    // Blur gives nine weights of 1 with divisor 9. Colour gives 1 + 4 * 4 - 4 * 4
                    // = 1, so its weights act undivided. Random gives a divisor from 9 to 81, as
                    // Next(1, 10) returns 1 to 9.
                    divisor += matrix[i];
                }
                Cursor.Current = Cursors.WaitCursor;
                // As emboss: the stylus corners in any order, turned into picture pixels.
                double reduce = double.Parse(this.var__main_editpreviewreduce, cul);
                // With reduce 0.3, preview x 0 and corners at x 150 and 60, the left edge is 60 /
                // 0.3 = 200 picture pixels and the width is 90 / 0.3 = 300. The casts truncate
                // toward zero.
                int x = (int) ((Math.Min(double.Parse(this.var__main_editx1, cul), double.Parse(this.var__main_editx2, cul)) - double.Parse(this.var__main_editpreviewx, cul)) / reduce);
                int y = (int) ((Math.Min(double.Parse(this.var__main_edity1, cul), double.Parse(this.var__main_edity2, cul)) - double.Parse(this.var__main_editpreviewy, cul)) / reduce);
                int width = (int) (Math.Abs(double.Parse(this.var__main_editx2, cul) - double.Parse(this.var__main_editx1, cul)) / reduce);
                int height = (int) (Math.Abs(double.Parse(this.var__main_edity2, cul) - double.Parse(this.var__main_edity1, cul)) / reduce);
                // The rectangle is erased over the screen above the bottom 52 pixels before the
                // slow work starts.
                this.__main_edit.line(this.__main_edit.foreGraphics, 0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height - 52, this.transColor, true, true);
                // The editor is loaded with what CopyImage returns for the selected rectangle of
                // the working picture.
                this.__main_imgedit.LoadImage(this.__main_img.CopyImage((Bitmap) this.__main_imagelist3[0], x, y, width, height));
                // One pass of a 3x3 filter leaves text readable, so the part is filtered five times.
                for (int i = 0; i < 5; i++)
                {
                    this.__main_imgedit.Filter(matrix, divisor);
                }
                this.__main_imgedit.UndoClear();
                // The filtered part is drawn back at the same x, y, width and height, and the
                // result becomes both the library's image and the working picture.
                this.__main_img.Image = this.__main_img.DrawImage((Bitmap) this.__main_imagelist3[0], this.__main_imgedit.GetImage("C"), x, y, width, height);
                this.__main_imagelist3[0] = this.__main_img.Image;
                this.__main_doeditpreview();
                // With ready cleared, restoreselection below draws nothing. The rectangle stays
                // erased and another effect needs a new selection.
                this.var__main_editboxready = "false";
                Cursor.Current = Cursors.Default;
                this.__main_restoreselection();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscurefilter");
                return "";
            }
        }

        private string __main_obscurerainbow_click()
        {
            try
            {
                // Without a finished selection a message box asks for one instead of running the
                // effect.
                if (!LCompareEqual(this.var__main_editboxready, "true"))
                {
                    MessageBox.Show("拖拽您的铁笔选择处理范围.然后选取处理的效果.                                                                       ", "没有选择处理范围                ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    this.__main_obscurefilter("colour");
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscurerainbow_click");
                return "";
            }
        }

        private string __main_obscurerandom_click()
        {
            try
            {
                if (!LCompareEqual(this.var__main_editboxready, "true"))
                {
                    MessageBox.Show("拖拽您的铁笔选择处理范围.然后选取处理的效果.                                                                       ", "没有选择处理范围                ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    this.__main_obscurefilter("random");
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_obscurerandom_click");
                return "";
            }
        }

        private string __main_editundo_click()
        {
            try
            {
                // Undo reloads the last saved file, so every unsaved change is dropped, not only
                // the latest.
                this.__main_edit_show();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_editundo_click");
                return "";
            }
        }

        private string __main_editsave_click()
        {
            try
            {
                string[] settings = (string[]) this.var__main_settings;
                // The file goes into the folder in settings[10], named by __main_returnfilename,
                // with settings[9] lowercased as its extension: "PNG" gives ".png". The format
                // itself is passed unchanged.
                string file = settings[10] + "\\" + this.__main_returnfilename() + "." + settings[9].ToLower(cul);
                this.__main_writeshot((Bitmap) this.__main_imagelist3[0], file, settings[9]);
                // From now on show and undo start from the file just written.
                this.var__main_lastimage = file;
                this.__main_imagelist1.Clear();
                // The list holds just this picture and its size is recorded while __main_dopreview
                // draws the main form's preview; the list is emptied afterwards.
                this.__main_imagelist1.Add(this.__main_imagelist3[0]);
                this.var__main_imglastwidth = ((Bitmap) this.__main_imagelist3[0]).Width.ToString(cul);
                this.var__main_imglastheight = ((Bitmap) this.__main_imagelist3[0]).Height.ToString(cul);
                this.__main_dopreview();
                this.__main_imagelist1.Clear();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_editsave_click");
                return "";
            }
        }

        private string __main_closeedit_click()
        {
            try
            {
                // Closing runs the form's FormClosing handler, which raises _close and hides the
                // form unless it is the main form.
                this.__main_edit.Close();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_closeedit_click");
                return "";
            }
        }

        private string __main_flibedit_resize()
        {
            try
            {
                // The order matters: erase, refit the preview for the new size, then redraw the
                // kept selection over it.
                this.__main_edit.line(this.__main_edit.foreGraphics, 0, 0, this.__main_edit.Width, this.__main_edit.Height, this.transColor, true, true);
                this.__main_doeditpreview();
                this.__main_restoreselection();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_flibedit_resize");
                return "";
            }
        }
    }
}
