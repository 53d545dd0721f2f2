using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Dbasic
{
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        private string __main_shoot_click()
        {
            try
            {
                // The Shoot menu runs the "shoot" command, which also previews the last shot.
                this.var__main_args = new string[] { "shoot" };
                this.__main_handlecommandline();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_shoot_click");
                return "";
            }
        }

        /// <summary>
        /// Always returns "", whether the capture worked or not. A failure is shown by ShowError
        /// rather than thrown to the caller.
        /// </summary>
        private string __main_docapture(string var__main_file, string var__main_format)
        {
            try
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                using (Bitmap shot = new Bitmap(screen.Width, screen.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                    {
                        // Copying from the screen's own location keeps the capture right even when
                        // the primary screen does not start at 0, 0.
                        g.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
                    }
                    this.__main_writeshot(shot, var__main_file, var__main_format);
                }
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_docapture");
                return "";
            }
        }

        // Writes the picture to the file in the format, and makes it the last picture, counted in slot 12.
        private void __main_writeshot(Bitmap picture, string file, string format)
        {
            // Any other name, including JPG and an empty one, writes JPEG. The match ignores case,
            // so "png" and "Png" both give PNG.
            ImageFormat written = ImageFormat.Jpeg;
            switch (format.ToUpper(cul))
            {
                case "PNG": written = ImageFormat.Png; break;
                case "BMP": written = ImageFormat.Bmp; break;
                case "GIF": written = ImageFormat.Gif; break;
            }
            // File.Create replaces any file of that name.
            using (FileStream stream = File.Create(file))
            {
                picture.Save(stream, written);
            }
            ((string[]) this.var__main_settings)[11] = file;
            ((string[]) this.var__main_settings)[12] = (double.Parse(((string[]) this.var__main_settings)[12], cul) + 1).ToString(cul);
            // By this point slot 12 has gone from, e.g., "7" to "8". Text there that is not a
            // number throws before this line is reached, after the file has already been written.
            this.__main_savesettings();
        }
    }
}
