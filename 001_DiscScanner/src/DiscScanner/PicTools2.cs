using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DiscScanner
{
    /// <summary>
    /// Picture helpers of the disc interpreter and the scanner.
    /// </summary>
    public static class PicTools2
    {
        /// <summary>
        /// Puts the two sides of a sheet next to each other, the front on the left, in one 24-bit
        /// bitmap as high as the higher side. Both sources keep their resolution, and the result
        /// takes the front's when one is known.
        /// </summary>
        public static void CombineBitmap(Bitmap front, Bitmap back, out Bitmap merged)
        {
            merged = new Bitmap(front.Width + back.Width, Math.Max(front.Height, back.Height), PixelFormat.Format24bppRgb);
            if (front.HorizontalResolution > 0 && front.VerticalResolution > 0)
            {
                // libgdiplus reads no resolution from a BMP (0 dpi), which SetResolution rejects.
                merged.SetResolution(front.HorizontalResolution, front.VerticalResolution);
            }
            using (Graphics g = Graphics.FromImage(merged))
            {
                g.Clear(Color.White);
                g.DrawImage(front, new Rectangle(0, 0, front.Width, front.Height));
                g.DrawImage(back, new Rectangle(front.Width, 0, back.Width, back.Height));
            }
        }

        /// <summary>
        /// Loads a picture into a bitmap of its own, so the file is not kept open. The file is
        /// read as a stream, which also takes paths written with backslashes under Mono.
        /// </summary>
        public static Bitmap LoadBitmap(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            using (Image image = Image.FromStream(fs)) {
                Bitmap bitmap = new Bitmap(image);
                // libgdiplus reads no resolution from a BMP (0 dpi), which SetResolution rejects.
                if (image.HorizontalResolution > 0 && image.VerticalResolution > 0) bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                return bitmap;
            }
        }

        /// <summary>
        /// Saves a picture through a stream, for the same reason as LoadBitmap.
        /// </summary>
        public static void SaveBitmap(Image image, string path, ImageFormat format)
        {
            using (FileStream fs = File.Create(path)) {
                image.Save(fs, format);
            }
        }
    }
}
