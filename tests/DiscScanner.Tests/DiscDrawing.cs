using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using static DiscScanner.Shaping2;

namespace DiscScanner.Tests
{
    /// <summary>
    /// Draws discs with Shaping2's geometry from known records, as the styluses write them.
    /// </summary>
    static class DiscDrawing
    {
        /// <summary>A day: driving 06:00-08:30, work 08:30-09:00, rest 09:00-09:45, driving 09:45-12:10, rest 12:10-24:00, 212 km.</summary>
        public static readonly Record[] Day =
        {
            new Record { start = 360, end = 510, type = EventTypes.Driving }, new Record { start = 510, end = 540, type = EventTypes.Work },
            new Record { start = 540, end = 585, type = EventTypes.Rest }, new Record { start = 585, end = 730, type = EventTypes.Driving },
            new Record { start = 730, end = 1440, type = EventTypes.Rest },
        };
        public const double DayKm = 212;

        /// <summary>A picture file of the Day's disc, upright, as the program loads it.</summary>
        public static string DiscFile(string folder, string name)
        {
            string file = Path.Combine(folder, name);
            using (Bitmap page = Page(1600, 1600))
            {
                Draw(page, 800, 800, 0, Day, DayKm, true);
                page.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>A white 300 dpi page.</summary>
        public static Bitmap Page(int width, int height)
        {
            Bitmap page = new Bitmap(width, height);
            page.SetResolution(300, 300);
            using (Graphics g = Graphics.FromImage(page)) g.Clear(Color.White);
            return page;
        }

        /// <summary>
        /// Draws a disc centred on (cx, cy), its 24:00 turned rotation degrees clockwise, with the given records;
        /// it is driven at one speed that makes km in all. compass = the 24:00 mark is printed.
        /// </summary>
        public static void Draw(Bitmap page, float cx, float cy, double rotation, Record[] records, double km, bool compass)
        {
            Func<double, double, PointF> at = (minute, r) =>
            {
                double a = (rotation + minute * 360 / MINUTES) * Math.PI / 180;
                return new PointF((float)(cx + r * PXMM * Math.Sin(a)), (float)(cy - r * PXMM * Math.Cos(a)));
            };
            using (Graphics g = Graphics.FromImage(page))
            {
                g.SmoothingMode = SmoothingMode.None;
                Action<double, double, double, double> sector = (m0, m1, r0, r1) =>
                {
                    int n = (int)Math.Ceiling((m1 - m0) * 8) + 1;
                    // A fill takes the pixels whose middle, half a pixel from their corner, is inside; a line is centred
                    // on its pixels. Half a pixel more puts the fill where the lines are.
                    g.TranslateTransform(0.5f, 0.5f);
                    g.FillPolygon(Brushes.Black, Enumerable.Range(0, n).Select(i => at(m0 + (m1 - m0) * i / (n - 1), r1))
                        .Concat(Enumerable.Range(0, n).Select(i => at(m1 - (m1 - m0) * i / (n - 1), r0))).ToArray());
                    g.ResetTransform();
                };
                Func<double, Pen> pen = mm => new Pen(Color.Black, (float)(mm * PXMM));
                foreach (double r in new[] { R_EDGE - 0.2, R_HOLE + 0.25 })
                    g.DrawEllipse(pen(r > R_HOLE + 1 ? 0.4 : 0.5), (float)(cx - r * PXMM), (float)(cy - r * PXMM), (float)(2 * r * PXMM), (float)(2 * r * PXMM));
                for (int h = 0; h < 24; h++) g.DrawLine(pen(0.3), at(h * 60, 58), at(h * 60, 61));
                if (compass) sector(-COMPASS_WIDTH * 2, COMPASS_WIDTH * 2, R_COMPASS_IN, R_COMPASS_OUT);
                foreach (Record rec in records)
                    sector(rec.start, rec.end, R_LEVEL[(int)rec.type] - LEVEL_WIDTH[(int)rec.type] / 2, R_LEVEL[(int)rec.type] + LEVEL_WIDTH[(int)rec.type] / 2);
                // The speed and distance styluses write while the disc is in.
                double speed = km * 60 / records.Where(r => r.type == EventTypes.Driving).Sum(r => r.end - r.start), u = 0;
                int first = records.Min(r => r.start), last = records.Max(r => r.end), steps = (last - first) * 10;
                PointF[] speedline = new PointF[steps + 1], kmline = new PointF[steps + 1];
                for (int i = 0; i <= steps; i++)
                {
                    double m = first + i / 10.0;
                    double v = records.Any(r => r.type == EventTypes.Driving && r.start <= m - 0.05 && m - 0.05 < r.end) ? speed : 0;
                    if (i > 0) u += v / 600 / KM_STROKE;
                    speedline[i] = at(m, R_SPEED0 + v * SPEED_MM);
                    kmline[i] = at(m, R_KM_IN + (R_KM_OUT - R_KM_IN) * (u % 2 <= 1 ? u % 2 : 2 - u % 2));
                }
                g.DrawLines(pen(0.35), speedline);
                g.DrawLines(pen(0.25), kmline);
            }
        }
    }
}
