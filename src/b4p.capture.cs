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

        private string __main_docapture(string var__main_file, string var__main_format)
        {
            try
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                using (Bitmap shot = new Bitmap(screen.Width, screen.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                    {
                        g.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
                    }
                    ImageFormat format = ImageFormat.Jpeg;
                    switch (var__main_format.ToUpper(cul))
                    {
                        case "PNG": format = ImageFormat.Png; break;
                        case "BMP": format = ImageFormat.Bmp; break;
                        case "GIF": format = ImageFormat.Gif; break;
                    }
                    using (FileStream file = File.Create(var__main_file))
                    {
                        shot.Save(file, format);
                    }
                }
                ((string[]) this.var__main_settings)[11] = var__main_file;
                ((string[]) this.var__main_settings)[12] = (double.Parse(((string[]) this.var__main_settings)[12], cul) + 1).ToString(cul);
                this.__main_savesettings();
                return "";
            }
            catch (Exception ex)
            {
                this.ShowError(ex, "__main_docapture");
                return "";
            }
        }
    }
}
