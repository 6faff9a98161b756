using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The test picture, a page of two drawn discs, in the program's folder.
        /// </summary>
        private const string FileTESTPICTURE = "sample-page.bmp";

        #region --- Recognition ---

        /// <summary>
        /// The recogniser with the image settings of the scanning options; it writes its info images
        /// into the scan folder while Test > Create info images is checked.
        /// </summary>
        private Shaping2 NewShaping2()
        {
            return new Shaping2(BRIGHTNESS, AUTOBRIGHTNESS, WHITEBACKGROUNDCOMPENSATION, BRIGHTNESSBACKGROUND, CREATEINFOIMAGES, PathAPPSCAN) {
                FileScanPng_RAW = FileScanPng_RAW, FileScanPng_BW = FileScanPng_BW, FileScanPng_WORK = FileScanPng_WORK,
                FileScanPng_DISK = FileScanPng_DISK, FileScanPng_COMPASS_RAW = FileScanPng_COMPASS_RAW, FileScanPng_COMPASS_WORK = FileScanPng_COMPASS_WORK,
                FileScanPng_HOLE_RAW = FileScanPng_HOLE_RAW, FileScanPng_HOLE_WORK = FileScanPng_HOLE_WORK,
                FileScanPng_WORKZONE_RAW = FileScanPng_WORKZONE_RAW, FileScanPng_WORKZONE_WORK = FileScanPng_WORKZONE_WORK,
                FileScanPng_KMZONE_RAW = FileScanPng_KMZONE_RAW, FileScanPng_KMZONE_WORK = FileScanPng_KMZONE_WORK,
                FileScanPng_SPEEDZONE_RAW = FileScanPng_SPEEDZONE_RAW, FileScanPng_SPEEDZONE_WORK = FileScanPng_SPEEDZONE_WORK
            };
        }

        /// <summary>
        /// Puts a reading into the disc: its records, which are also the original state, the distance
        /// and the speed. The start time follows the first record, unless it was set apart from it.
        /// </summary>
        private static void SetReading(DiscDATA discdata, Shaping2.Disc disc)
        {
            bool follow = discdata.records.Count == 0 || discdata.starttime == discdata.records[0].start;
            discdata.records = disc.records;
            discdata.originalrecords = DiscDATA.CopyRecords(disc.records);
            discdata.undo.Clear();
            discdata.calcdistance = Math.Round(disc.km);
            discdata.speed = disc.speed;
            if (follow && disc.records.Count > 0) discdata.starttime = disc.records[0].start;
        }

        /// <summary>
        /// Reads the current disc again from its picture, turned by the marks set on it, or by its
        /// 24:00 mark when none is set. The picture becomes the upright one read, and the marks move
        /// with it.
        /// </summary>
        private void InterpretDiscAgain()
        {
            if (actDiscDATA == null || actDiscDATA.image == null) return;
            Cursor = Cursors.WaitCursor;
            try {
                Shaping2.Disc disc = NewShaping2().ReadDisc(actDiscDATA.image, MarkPoint(PosX00, PosY00),
                    MarkPoint(PosX06, PosY06), MarkPoint(PosX12, PosY12));
                MoveMark(disc, ref PosX00, ref PosY00);
                MoveMark(disc, ref PosX06, ref PosY06);
                MoveMark(disc, ref PosX12, ref PosY12);
                SetReading(actDiscDATA, disc);
                actDiscDATA.image.Dispose();
                actDiscDATA.image = disc.image;
                actDiscDATA.SaveToFile(true);
                Image thumbnail = actDiscINFO.picturebox.Image;
                actDiscINFO.picturebox.Image = new Bitmap(disc.image, 106, 106);
                thumbnail.Dispose();
                ShowDiscDATA();
                ShowRecords();
                StartAetrWorker();
            } finally {
                Cursor = Cursors.Default;
            }
        }

        private static PointF MarkPoint(double x, double y)
        {
            return x < 0 ? PointF.Empty : new PointF((float)x, (float)y);
        }

        private static void MoveMark(Shaping2.Disc disc, ref double x, ref double y)
        {
            if (x < 0) return;
            PointF p = disc.Upright(new PointF((float)x, (float)y));
            x = p.X;
            y = p.Y;
        }

        /// <summary>
        /// The point of the picture in pictureBoxDisk under its point x, y: it is shown zoomed and
        /// centred.
        /// </summary>
        private PointF ImagePoint(int x, int y)
        {
            Size box = pictureBoxDisk.ClientSize, image = pictureBoxDisk.Image.Size;
            float scale = Math.Min((float)box.Width / image.Width, (float)box.Height / image.Height);
            return new PointF((x - box.Width / 2f) / scale + image.Width / 2f, (y - box.Height / 2f) / scale + image.Height / 2f);
        }

        /// <summary>
        /// Where the disc menu was opened, as a point of the disc picture; false when the front of
        /// the current disc (bitmapRecords) is not shown there.
        /// </summary>
        private bool PressedPoint(out PointF p)
        {
            p = PointF.Empty;
            if (actDiscDATA == null || actDiscDATA.image == null || bitmapRecords == null || pictureBoxDisk.Image != bitmapRecords || MouseDownX < 0) return false;
            p = ImagePoint(MouseDownX, MouseDownY);
            return true;
        }

        /// <summary>
        /// A mark is set where the disc menu was opened, and the disc is read again by it.
        /// </summary>
        private void SetMark(ref double x, ref double y)
        {
            PointF p;
            if (!PressedPoint(out p)) return;
            x = p.X;
            y = p.Y;
            InterpretDiscAgain();
        }

        private void ToolStripMenuItemMark24_Click(object sender, EventArgs e)
        {
            SetMark(ref PosX00, ref PosY00);
        }

        private void ToolStripMenuItemMark06_Click(object sender, EventArgs e)
        {
            SetMark(ref PosX06, ref PosY06);
        }

        private void ToolStripMenuItemMark12_Click_1(object sender, EventArgs e)
        {
            SetMark(ref PosX12, ref PosY12);
        }

        /// <summary>
        /// The marks are dropped, and the disc is read by its 24:00 mark.
        /// </summary>
        private void clearPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscDATA == null) return;
            PosX00 = PosY00 = PosX06 = PosY06 = PosX12 = PosY12 = -1;
            InterpretDiscAgain();
        }

        /// <summary>
        /// The disc was put in at the time under the pressed point; reading the disc again keeps it.
        /// </summary>
        private void toolStripMenuItemMarkStartPoint_Click(object sender, EventArgs e)
        {
            PointF p;
            if (!PressedPoint(out p)) return;
            float half = (actDiscDATA.image.Width - 1) / 2f;
            actDiscDATA.starttime = Shaping2.MinuteAt(p.X, p.Y, half, half, 0);
            actDiscDATA.SaveToFile(false);
            ShowDiscDATA();
            StartAetrWorker();
        }

        #endregion

        #region --- Back side ---

        /// <summary>
        /// The current disc's picture is kept to be set as the back side of another disc.
        /// </summary>
        private void memorizeDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (actDiscDATA == null || actDiscDATA.image == null) return;
            if (bitmapBackside != null) bitmapBackside.Dispose();
            bitmapBackside = new Bitmap(actDiscDATA.image);
        }

        private void setOfMemorizedDiscToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscDATA == null || bitmapBackside == null) return;
            PicTools2.SaveBitmap(bitmapBackside, actDiscDATA.SavingPath + DiscDATA.FileBACKSIDE, ImageFormat.Png);
            SetDuplex(true);
        }

        private void deleteBackSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscDATA == null) return;
            File.Delete(actDiscDATA.SavingPath + DiscDATA.FileBACKSIDE);
            SetDuplex(false);
        }

        private void SetDuplex(bool duplex)
        {
            actDiscDATA.duplex = duplex;
            actDiscDATA.SaveToFile(false);
            actDiscINFO.SetDuplex(duplex);
            ShowSide(true, duplex);
        }

        private void frontSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSide(true, false);
        }

        private void rearSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSide(false, true);
        }

        private void bothSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSide(true, true);
        }

        /// <summary>
        /// The back side, or both sides, of the current disc while pictureBoxDisk shows them.
        /// </summary>
        private Bitmap bitmapSides;

        /// <summary>
        /// Shows the front, the back or both sides next to each other of the current disc; the
        /// front, with its records, when it has no back side.
        /// </summary>
        private void ShowSide(bool front, bool back)
        {
            if (actDiscDATA == null || actDiscDATA.image == null) return;
            Bitmap old = bitmapSides;
            bitmapSides = null;
            if (back && File.Exists(actDiscDATA.SavingPath + DiscDATA.FileBACKSIDE)) {
                bitmapSides = PicTools2.LoadBitmap(actDiscDATA.SavingPath + DiscDATA.FileBACKSIDE);
                if (front) {
                    Bitmap backside = bitmapSides;
                    PicTools2.CombineBitmap(bitmapRecords ?? actDiscDATA.image, backside, out bitmapSides);
                    backside.Dispose();
                }
                pictureBoxDisk.Image = bitmapSides;
            } else {
                ShowDiscPicture();
            }
            if (old != null) old.Dispose();
        }

        #endregion

        #region --- Test menu ---

        /// <summary>
        /// Load from file, offering the test picture in the program's folder.
        /// </summary>
        private void loadTesztPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialogBmp.InitialDirectory = PathAPP;
            openFileDialogBmp.FileName = FileTESTPICTURE;
            toolStripMenuItemLoadFromFile_Click(sender, e);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            InterpretDiscAgain();
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder(string.Format(RES.GetString(RES.INFO_INTERPRETER_STATUS), RunningInterpreterCount, listInterpreterParams.Count));
            foreach (ItemStatus item in listItemStatus) sb.Append("\r\n").Append(item.sStatus);
            MessageBox.Show(sb.ToString(), APPHEADER, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            OpenWithSystem(Path.GetFullPath(PathAPPSCAN));
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            OpenWithSystem(Path.GetFullPath(PathAPPDISCS));
        }

        private void createInfoImagesToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            CREATEINFOIMAGES = createInfoImagesToolStripMenuItem.Checked;
        }

        #endregion
    }
}
