/*
 * Saves a packed device-independent bitmap held in unmanaged memory as a BMP file through
 * System.Drawing. The header is read at fixed offsets, and a Bitmap of matching pixel format is
 * given the colour table and resolution. Each row of bits is then copied into the locked bitmap,
 * with the order reversed for bottom-up data, and the bitmap is saved.
 */
namespace GdiPlusLib
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    public static class Gdip
    {
        /// <summary>
        /// Writes a packed DIB (BITMAPINFOHEADER, colour table, bits) to a BMP file. Done in
        /// managed code: 24- and 32-bit images and palette images of 1, 4 or 8 bits, bottom-up or
        /// top-down rows. Returns 0 on success.
        /// </summary>
        public static int MySaveDIB(string file, IntPtr bmpInfoHeaderPtr, IntPtr bitsPtr)
        {
            // These are BITMAPINFOHEADER offsets; the colour table starts biSize bytes in.
            int biSize = Marshal.ReadInt32(bmpInfoHeaderPtr, 0);
            int width = Marshal.ReadInt32(bmpInfoHeaderPtr, 4);
            int height = Marshal.ReadInt32(bmpInfoHeaderPtr, 8);
            int bpp = Marshal.ReadInt16(bmpInfoHeaderPtr, 14);
            int xppm = Marshal.ReadInt32(bmpInfoHeaderPtr, 24);
            int yppm = Marshal.ReadInt32(bmpInfoHeaderPtr, 28);
            int clrUsed = Marshal.ReadInt32(bmpInfoHeaderPtr, 32);
            // A negative height marks top-down rows.
            int rows = Math.Abs(height);
            PixelFormat format;
            switch (bpp)
            {
                case 1: format = PixelFormat.Format1bppIndexed; break;
                case 4: format = PixelFormat.Format4bppIndexed; break;
                case 8: format = PixelFormat.Format8bppIndexed; break;
                case 32: format = PixelFormat.Format32bppRgb; break;
                default: format = PixelFormat.Format24bppRgb; break;
            }
            // Rows are padded to 4 bytes: width 10 at 24 bpp is 240 bits, rounded up to 256, so 32
            // bytes.
            int stride = ((width * bpp + 31) & ~31) >> 3;
            using (Bitmap bmp = new Bitmap(width, rows, format))
            {
                if (bpp <= 8)
                {
                    ColorPalette pal = bmp.Palette;
                    // A colours-used count of zero means the full table, for example 256 entries
                    // at 8 bpp.
                    int colours = clrUsed > 0 ? Math.Min(clrUsed, pal.Entries.Length) : pal.Entries.Length;
                    for (int i = 0; i < colours; i++)
                    {
                        int c = Marshal.ReadInt32(bmpInfoHeaderPtr, biSize + 4 * i);
                        // An RGBQUAD read as an int is 0x00RRGGBB with alpha 0, so alpha is forced
                        // to 255.
                        pal.Entries[i] = Color.FromArgb(255, Color.FromArgb(c));
                    }
                    bmp.Palette = pal;
                }
                if (xppm > 0 && yppm > 0)
                {
                    // Pixels per metre become dots per inch here: 11811 gives 299.99, which rounds
                    // to 300.
                    bmp.SetResolution((float)Math.Round(xppm * 0.0254), (float)Math.Round(yppm * 0.0254));
                }
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, rows), ImageLockMode.WriteOnly, format);
                byte[] row = new byte[stride];
                for (int y = 0; y < rows; y++)
                {
                    // Rows of a DIB with a positive height are stored bottom-up.
                    int src = height > 0 ? rows - 1 - y : y;
                    // For a bottom-up DIB, output row 0 reads the last stored row, rows - 1.
                    Marshal.Copy(new IntPtr(bitsPtr.ToInt64() + (long)src * stride), row, 0, stride);
                    Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), Math.Min(stride, Math.Abs(data.Stride)));
                }
                bmp.UnlockBits(data);
                bmp.Save(file, ImageFormat.Bmp);
            }
            return 0;
        }
    }
}
