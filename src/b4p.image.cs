/*
 * Further editor commands working on the picture in __main_imagelist3[0]: caption text at the
 * selection corner, rotation, brightness, and a resize panel whose two number boxes keep the
 * picture's proportions. Each command replaces the working picture and refits the preview through
 * __main_doeditpreview. The shared resizelinked flag keeps the two boxes' ValueChanged handlers
 * from following each other back and forth.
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
        /// <summary>
        /// "true" only while one box's handler is setting the other box.
        /// </summary>
        public string var__main_resizelinked = "false";

        private string __main_editcaption_click()
        {
            try
            {
                // Text is drawn onto a copy, which then replaces the working picture. Without a
                // ready selection the text starts at (0, 0).
                Bitmap picture = new Bitmap((Bitmap) this.__main_imagelist3[0]);
                double x = 0;
                double y = 0;
                // The text starts at the selection's top left corner, in picture pixels.
                if (LCompareEqual(this.var__main_editboxready, "true"))
                {
                    x = (Math.Min(double.Parse(this.var__main_editx1, cul), double.Parse(this.var__main_editx2, cul)) - double.Parse(this.var__main_editpreviewx, cul)) / double.Parse(this.var__main_editpreviewreduce, cul);
                    y = (Math.Min(double.Parse(this.var__main_edity1, cul), double.Parse(this.var__main_edity2, cul)) - double.Parse(this.var__main_editpreviewy, cul)) / double.Parse(this.var__main_editpreviewreduce, cul);
                }
                using (Graphics g = Graphics.FromImage(picture))
                {
                    // Position and font size are in picture pixels, so on a reduced preview the
                    // text looks smaller than the caption box shows it.
                    g.DrawString(this.__main_caption.Text, this.__main_caption.Font, new SolidBrush(this.__main_caption.ForeColor), (float) x, (float) y);
                }
                this.__main_imagelist3[0] = picture;
                this.__main_doeditpreview();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_editcaption_click");
                return "";
            }
        }

        private string __main_imageresize_click()
        {
            try
            {
                Bitmap picture = (Bitmap) this.__main_imagelist3[0];
                this.__main_label19.Text = "Current: " + picture.Width.ToString(cul) + " x " + picture.Height.ToString(cul);
                this.__main_label20.Text = this.__main_kbtext(picture.Width, picture.Height);
                // Limits are set before the values because NumericUpDown throws when a value lies
                // outside its range. A side above 10000 pixels therefore fails and is reported
                // through ShowError.
                this.__main_num4.Minimum = 1M;
                this.__main_num4.Maximum = 10000M;
                this.__main_num5.Minimum = 1M;
                this.__main_num5.Maximum = 10000M;
                // Setting the width fires its handler, which sets the height in proportion; the
                // next line then sets the height exactly.
                this.__main_num4.Value = picture.Width;
                this.__main_num5.Value = picture.Height;
                this.__main_resizepanel.Visible = true;
                this.__main_resizepanel.BringToFront();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_imageresize_click");
                return "";
            }
        }

        // About how many kb a picture of that size takes, three bytes a pixel.
        private string __main_kbtext(double width, double height)
        {
            // A 640 x 480 picture gives 640 * 480 * 3 / 1024 = 900 kb.
            return "约. " + Math.Round(width * height * 3 / 1024).ToString(cul) + " kb";
        }

        private string __main_num4_valuechanged()
        {
            try
            {
                // The other box follows, keeping the picture's proportions; its own change is not followed back.
                if (this.var__main_resizelinked == "false")
                {
                    Bitmap picture = (Bitmap) this.__main_imagelist3[0];
                    this.var__main_resizelinked = "true";
                    // For a 1600 x 1200 picture, a width of 800 gives 800 * 1200 / 1600 = 600. A
                    // width of 1 on a 1600 x 10 picture rounds to 0 and is raised to 1.
                    this.__main_num5.Value = Math.Max(1M, Math.Round(this.__main_num4.Value * picture.Height / picture.Width));
                    this.var__main_resizelinked = "false";
                }
                this.__main_label23.Text = this.__main_kbtext((double) this.__main_num4.Value, (double) this.__main_num5.Value);
                return "";
            }
            catch (Exception ex)
            {
                // Resetting the flag in the catch keeps one failure from unlinking the boxes for
                // good.
                this.var__main_resizelinked = "false";
                this.ShowError(ex, "__main_num4_valuechanged");
                return "";
            }
        }

        private string __main_num5_valuechanged()
        {
            try
            {
                if (this.var__main_resizelinked == "false")
                {
                    Bitmap picture = (Bitmap) this.__main_imagelist3[0];
                    this.var__main_resizelinked = "true";
                    // The mirror of the width rule: a height of 600 on a 1600 x 1200 picture gives
                    // a width of 800.
                    this.__main_num4.Value = Math.Max(1M, Math.Round(this.__main_num5.Value * picture.Width / picture.Height));
                    this.var__main_resizelinked = "false";
                }
                this.__main_label23.Text = this.__main_kbtext((double) this.__main_num4.Value, (double) this.__main_num5.Value);
                return "";
            }
            catch (Exception ex)
            {
                this.var__main_resizelinked = "false";
                this.ShowError(ex, "__main_num5_valuechanged");
                return "";
            }
        }

        private string __main_resizeok_click()
        {
            try
            {
                // This Bitmap constructor scales the picture to the new size, and the preview is
                // refitted afterwards.
                this.__main_imagelist3[0] = new Bitmap((Bitmap) this.__main_imagelist3[0], (int) this.__main_num4.Value, (int) this.__main_num5.Value);
                this.__main_resizepanel.Visible = false;
                this.__main_doeditpreview();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_resizeok_click");
                return "";
            }
        }

        private string __main_resizecancel_click()
        {
            try
            {
                this.__main_resizepanel.Visible = false;
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_resizecancel_click");
                return "";
            }
        }

        private string __main_rotate_click()
        {
            try
            {
                Bitmap picture = new Bitmap((Bitmap) this.__main_imagelist3[0]);
                // The copy is turned 90 degrees clockwise, so width and height swap and the
                // refitted preview changes shape.
                picture.RotateFlip(RotateFlipType.Rotate90FlipNone);
                this.__main_imagelist3[0] = picture;
                this.__main_doeditpreview();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_rotate_click");
                return "";
            }
        }

        private string __main_brighter_click()
        {
            try
            {
                // Five quarters is 125 percent: a channel value of 200 is filtered to 250.
                this.__main_brightness(5);
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_brighter_click");
                return "";
            }
        }

        private string __main_darker_click()
        {
            try
            {
                // Three quarters is 75 percent: a channel value of 200 is filtered to 150.
                this.__main_brightness(3);
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_darker_click");
                return "";
            }
        }

        // Filters the whole working picture so that each colour becomes quarters times a quarter of itself.
        private void __main_brightness(int quarters)
        {
            Cursor.Current = Cursors.WaitCursor;
            int[] matrix = (int[]) this.var__main_filtermatrix;
            // Zeroing the shared array leaves only the centre weight, so each pixel depends on
            // itself alone.
            Array.Clear(matrix, 0, 9);
            matrix[4] = quarters;
            this.__main_imgedit.LoadImage((Bitmap) this.__main_imagelist3[0]);
            this.__main_imgedit.Filter(matrix, 4);
            this.__main_imgedit.UndoClear();
            this.__main_imagelist3[0] = this.__main_imgedit.GetImage("C");
            this.__main_doeditpreview();
            Cursor.Current = Cursors.Default;
        }
    }
}
