/*
 * Checks the picture interpreter against discs that DiscDrawing draws from known records. The
 * cases are two discs on one page, one disc turned 40 degrees without its 24:00 mark, a blank
 * page, and a two-sided page. Load draws a page, saves it as a BMP, interprets it and reads every
 * listed disc back from its data file, so each result has gone through saving. AssertDay accepts
 * each record boundary within a minute of the drawing but needs the distance exactly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DiscScanner.Tests
{
    public class RecognitionTests
    {
        /// <summary>
        /// A page of discs drawn by draw, loaded from file by the program; its stored discs.
        /// </summary>
        static DiscDATA[] Load(FormMain form, string appdata, int width, int height, Action<Bitmap> draw, bool duplex = false)
        {
            // Every call writes the same page.bmp in the data folder, replacing the last one.
            string file = Path.Combine(appdata, "page.bmp");
            using (Bitmap page = DiscDrawing.Page(width, height)) {
                draw(page);
                page.Save(file, ImageFormat.Bmp);
            }
            TestApp.Interpret(form, new FormMain.ParamsINTERPRETER("", file, duplex, true));
            ArrayList list = TestApp.Field<ArrayList>(form, "listDiscINFO");
            DiscDATA[] discs = new DiscDATA[list.Count];
            // Discs are read back from disk instead of taken from the rows, so the checks see what
            // was stored, in the order of listDiscINFO.
            for (int i = 0; i < list.Count; i++) discs[i] = DiscDATA.LoadFromFile(((DiscINFO)list[i]).SavingPath, false);
            return discs;
        }

        /// <summary>
        /// The count and each type must match the drawn Day. Each start and end may be off by one
        /// minute, so a start drawn at 360 may read 359 to 361. The distance must be 212 exactly.
        /// </summary>
        static void AssertDay(DiscDATA disc)
        {
            Assert.Equal(DiscDrawing.Day.Length, disc.records.Count);
            for (int i = 0; i < disc.records.Count; i++) {
                Assert.Equal(DiscDrawing.Day[i].type, disc.records[i].type);
                Assert.InRange(disc.records[i].start, DiscDrawing.Day[i].start - 1, DiscDrawing.Day[i].start + 1);
                Assert.InRange(disc.records[i].end, DiscDrawing.Day[i].end - 1, DiscDrawing.Day[i].end + 1);
            }
            Assert.Equal(DiscDrawing.DayKm, disc.calcdistance);
        }

        [Fact]
        public void PageOfTwoDrawnDiscsGivesTheirRecordsDistanceSpeedAndInfoImages()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // With this menu item checked, the interpreter also writes its working images;
                // workzone2_work.png in PathAPPSCAN is checked below.
                TestApp.Field<ToolStripMenuItem>(form, "createInfoImagesToolStripMenuItem").Checked = true;
                DiscDATA[] discs = Load(form, appdata, 1600, 3200, page => {
                    DiscDrawing.Draw(page, 800, 800, 0, DiscDrawing.Day, DiscDrawing.DayKm, true);
                    // The second disc is turned 40 degrees clockwise but keeps its mark, so both
                    // discs must read the same.
                    DiscDrawing.Draw(page, 800, 2400, 40, DiscDrawing.Day, DiscDrawing.DayKm, true);
                });
                Assert.Equal(2, discs.Length);
                foreach (DiscDATA disc in discs) {
                    AssertDay(disc);
                    Assert.Equal(360, disc.starttime);
                    // The speed values are indexed by minute. Before the first record at 360 they
                    // hold -1. At 400 they hold about 43, since 212 km × 60 / 295 driving minutes
                    // ≈ 43.1 km/h. At 800, in the long rest, they are near 0.
                    Assert.Equal(-1, disc.speed[100]);
                    Assert.InRange(disc.speed[400], 41, 45);
                    Assert.InRange(disc.speed[800], 0, 1);
                }
                Assert.True(File.Exists(TestApp.Field<string>(form, "PathAPPSCAN") + "workzone2_work.png"));
                TestApp.Call(form, "SelectDisc", TestApp.Field<ArrayList>(form, "listDiscINFO")[1]);
                Assert.Equal("212", TestApp.Field<Label>(form, "labelCalcDistance1").Text);
            }
        }

        [Fact]
        public void DiscTurnedWithoutItsMarkIsReadRightAfterItsThreeMarks()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                Load(form, appdata, 1600, 1600, page => DiscDrawing.Draw(page, 800, 800, 40, DiscDrawing.Day, DiscDrawing.DayKm, false));
                ListBox warnings = TestApp.Field<ListBox>(TestApp.Field<FormWarning>(form, "formwarning_interpreter"), "listBoxWarnings");
                // Without the mark the disc is still stored, and one warning gives the number of
                // discs affected.
                Assert.Contains("No 24:00 mark was found on 1 disc", (string)Assert.Single(warnings.Items));
                TestApp.Call(form, "SelectDisc", TestApp.Field<ArrayList>(form, "listDiscINFO")[0]);
                DiscDATA disc = TestApp.Field<DiscDATA>(form, "actDiscDATA");
                PictureBox box = TestApp.Field<PictureBox>(form, "pictureBoxDisk");
                // The box is given the image's size before the press positions are set, because
                // those positions are worked out in image pixels.
                box.ClientSize = disc.image.Size;
                // the user presses where the hour stands on the disc as shown, then picks the mark
                Action<double, string> press = (degrees, handler) => {
                    // Presses fall 59 mm from the centre, inside the drawn hour ticks at 58 to 61
                    // mm. The angle runs clockwise from straight up; half is the middle pixel,
                    // e.g. 150 for an image 301 pixels wide.
                    double half = (disc.image.Width - 1) / 2.0, r = 59 * Shaping2.PXMM, a = degrees * Math.PI / 180;
                    TestApp.SetField(form, "MouseDownX", (int)Math.Round(half + r * Math.Sin(a)));
                    TestApp.SetField(form, "MouseDownY", (int)Math.Round(half - r * Math.Cos(a)));
                    TestApp.Call(form, handler, null, EventArgs.Empty);
                };
                // The marks are set in order 24:00, 06:00, 12:00, and afterwards the records must
                // match the drawn day.
                press(40, "ToolStripMenuItemMark24_Click");
                press(90, "ToolStripMenuItemMark06_Click");
                press(180, "ToolStripMenuItemMark12_Click_1");
                AssertDay(TestApp.Field<DiscDATA>(form, "actDiscDATA"));
                // a start point marked apart from the first record stays when the disc is read again
                press(75.1, "toolStripMenuItemMarkStartPoint_Click");
                // Clearing the points reads the disc again. 75.1 degrees is just past 05:00 at 15
                // degrees an hour, so starttime is 300 while the records still match.
                TestApp.Call(form, "clearPointsToolStripMenuItem_Click", null, EventArgs.Empty);
                disc = DiscDATA.LoadFromFile(disc.SavingPath, false);
                AssertDay(disc);
                Assert.Equal(300, disc.starttime);
            }
        }

        [Fact]
        public void BlankPageIsAnInterpreterWarningAndNoDisc()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // A blank A4 page at 300 dpi (2480×3508) gives no disc, and a single warning ends
                // with the file name and the message.
                Assert.Empty(Load(form, appdata, 2480, 3508, page => { }));
                FormWarning warning = TestApp.Field<FormWarning>(form, "formwarning_interpreter");
                ListBox list = TestApp.Field<ListBox>(warning, "listBoxWarnings");
                Assert.EndsWith("page.bmp: No disc was found on the picture.", (string)Assert.Single(list.Items));
            }
        }

        [Fact]
        public void BackSideFromATwoSidedPageOrAMemorizedDisc()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // front and back side by side; the back shows a disc too, which is not one of its own
                DiscDATA[] discs = Load(form, appdata, 3200, 1600, page => {
                    DiscDrawing.Draw(page, 800, 800, 0, DiscDrawing.Day, DiscDrawing.DayKm, true);
                    // With duplex on, the right-hand disc counts as the back side of the left one,
                    // so only one disc is stored.
                    DiscDrawing.Draw(page, 2399, 800, 0, DiscDrawing.Day, DiscDrawing.DayKm, true);
                }, true);
                DiscDATA front = Assert.Single(discs);
                Assert.True(front.duplex);
                // The back side is stored as FileBACKSIDE in the disc's folder.
                Assert.True(File.Exists(front.SavingPath + DiscDATA.FileBACKSIDE));

                TestApp.Call(form, "SelectDisc", TestApp.Field<ArrayList>(form, "listDiscINFO")[0]);
                TestApp.Call(form, "deleteBackSideToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.False(File.Exists(front.SavingPath + DiscDATA.FileBACKSIDE));
                // After the back side is deleted, memorizing this disc and then setting it from
                // the memorized disc still leaves duplex true in the stored file.
                TestApp.Call(form, "memorizeDiscToolStripMenuItem1_Click", null, EventArgs.Empty);
                TestApp.Call(form, "setOfMemorizedDiscToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(DiscDATA.LoadFromFile(front.SavingPath, false).duplex);
                // The both-sides view puts the two pictures side by side, so it is twice as wide
                // as one disc image.
                TestApp.Call(form, "bothSideToolStripMenuItem_Click", null, EventArgs.Empty);
                Image both = TestApp.Field<PictureBox>(form, "pictureBoxDisk").Image;
                Assert.Equal(2 * TestApp.Field<DiscDATA>(form, "actDiscDATA").image.Width, both.Width);
            }
        }
    }
}
