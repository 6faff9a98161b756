using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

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
        /// Grey levels of a picture (0 black .. 255 white), one byte a pixel, row after row. A scale other
        /// than 1 resamples the picture to that size first.
        /// </summary>
        public static byte[] ToGray(Bitmap bitmap, double scale, out int width, out int height)
        {
            width = (int)Math.Round(bitmap.Width * scale);
            height = (int)Math.Round(bitmap.Height * scale);
            Bitmap rgb = bitmap;
            if (width != bitmap.Width || height != bitmap.Height)
            {
                rgb = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(rgb))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                    g.DrawImage(bitmap, new Rectangle(0, 0, width, height));
                }
            }
            byte[] gray = new byte[width * height];
            BitmapData data = rgb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] row = new int[width];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, width);
                    for (int x = 0; x < width; x++)
                    {
                        int c = row[x];
                        gray[y * width + x] = (byte)((((c >> 16) & 255) * 77 + ((c >> 8) & 255) * 150 + (c & 255) * 29) >> 8);
                    }
                }
            }
            finally
            {
                rgb.UnlockBits(data);
                if (rgb != bitmap) rgb.Dispose();
            }
            return gray;
        }

        /// <summary>
        /// A 24-bit picture of grey levels made by ToGray, at 300 dpi.
        /// </summary>
        public static Bitmap FromGray(byte[] gray, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(300, 300);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                    row[3 * x] = row[3 * x + 1] = row[3 * x + 2] = gray[y * width + x];
                Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), data.Stride);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }

        /// <summary>
        /// The black/white threshold that best splits the grey levels below limit into two classes (Otsu):
        /// a level is black when it is below the threshold. Returns -1 when the levels do not split.
        /// </summary>
        public static int OtsuThreshold(byte[] gray, int limit)
        {
            long[] hist = new long[256];
            foreach (byte b in gray) if (b < limit) hist[b]++;
            long n = 0; double sum = 0;
            for (int i = 0; i < 256; i++) { n += hist[i]; sum += (double)i * hist[i]; }
            double best = 0, n0 = 0, sum0 = 0;
            int first = -1, last = -1;
            for (int t = 1; t < 256; t++)
            {
                n0 += hist[t - 1];
                sum0 += (double)(t - 1) * hist[t - 1];
                if (n0 == 0 || n0 == n) continue;
                double d = sum0 / n0 - (sum - sum0) / (n - n0);
                double v = n0 * (n - n0) * d * d;
                if (v > best * (1 + 1e-9)) { best = v; first = last = t; }
                else if (v >= best * (1 - 1e-9) && last == t - 1) last = t;
            }
            return first < 0 ? -1 : (first + last) / 2;
        }

        /// <summary>
        /// Loads a picture into a bitmap of its own, so the file is not kept open. The file is
        /// read as a stream, which also takes paths written with backslashes under Mono.
        /// </summary>
        public static Bitmap LoadBitmap(string path)
        {
            using (FileStream fs = File.OpenRead(path)) {
                return LoadBitmap(fs);
            }
        }

        public static Bitmap LoadBitmap(Stream stream)
        {
            using (Image image = Image.FromStream(stream)) {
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
