// Stand-in for the ImageEdit library of the device: it holds one picture, filters it through a
// 3x3 matrix and keeps the pictures before each change for undo, done with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ImageEdit
{
    public class ImageEditor
    {
        private Bitmap current;
        private readonly Stack<Bitmap> undo = new Stack<Bitmap>();

        public void LoadImage(Bitmap image)
        {
            this.current = new Bitmap(image);
        }

        // Each colour of each pixel becomes the sum of its 3x3 neighbourhood, weighted by matrix
        // (row by row), divided by divisor; the edge pixels reuse their nearest neighbours.
        public void Filter(int[] matrix, int divisor)
        {
            Bitmap source = this.current, result = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < source.Height; y++)
            {
                for (int x = 0; x < source.Width; x++)
                {
                    int r = 0, g = 0, b = 0;
                    for (int i = 0; i < 9; i++)
                    {
                        Color c = source.GetPixel(Math.Min(Math.Max(x + i % 3 - 1, 0), source.Width - 1), Math.Min(Math.Max(y + i / 3 - 1, 0), source.Height - 1));
                        r += c.R * matrix[i];
                        g += c.G * matrix[i];
                        b += c.B * matrix[i];
                    }
                    result.SetPixel(x, y, Color.FromArgb(Clamp(r / divisor), Clamp(g / divisor), Clamp(b / divisor)));
                }
            }
            this.undo.Push(source);
            this.current = result;
        }

        private static int Clamp(int value)
        {
            return Math.Min(Math.Max(value, 0), 255);
        }

        public void UndoClear()
        {
            this.undo.Clear();
        }

        // The picture as it is now ("C").
        public Bitmap GetImage(string which)
        {
            return this.current;
        }
    }
}
