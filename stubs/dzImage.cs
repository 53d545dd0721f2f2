// Stand-in for the dzImage library of the device: the image copy, merge and size calls the
// program makes, done with System.Drawing.
using System.Drawing;

namespace dzImage
{
    public class ImageLibrary
    {
        public Bitmap Image;

        // The part of source at (x, y), width by height, as a new picture.
        public Bitmap CopyImage(Bitmap source, int x, int y, int width, int height)
        {
            Bitmap part = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(part))
            {
                g.DrawImage(source, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            }
            return part;
        }

        // A copy of target with part drawn over it at (x, y), width by height.
        public Bitmap DrawImage(Bitmap target, Bitmap part, int x, int y, int width, int height)
        {
            Bitmap result = new Bitmap(target);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(part, new Rectangle(x, y, width, height), new Rectangle(0, 0, part.Width, part.Height), GraphicsUnit.Pixel);
            }
            return result;
        }

        public int[] ImageSize(Bitmap image)
        {
            return new int[] { image.Width, image.Height };
        }
    }
}
