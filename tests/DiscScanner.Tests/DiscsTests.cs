/*
 * Drives the main form through its list of discs. A drawn picture is interpreted into a stored
 * disc, edited, written when the form closes and listed again by a new form. A file that is not a
 * picture gives a warning and no disc. Interpreting one file twice, then duplicating, postponing
 * and deleting, each change the rows in listDiscINFO. The tests read private state with
 * TestApp.Field and call handlers by name with TestApp.Call, so those strings must keep matching
 * FormMain.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace DiscScanner.Tests
{
    public class DiscsTests
    {
        /// <summary>
        /// Returns the form's disc rows. The tests cast each element to DiscINFO, so the list is
        /// expected to hold only rows.
        /// </summary>
        static ArrayList Discs(FormMain form)
        {
            return TestApp.Field<ArrayList>(form, "listDiscINFO");
        }

        [Fact]
        public void LoadedPictureBecomesAStoredDiscThatIsListedAgainAtStart()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // Interpreting the drawn upright disc as a single-sided page (third argument
                // false) must give exactly one row, whose folder holds both the data file and the
                // image file.
                TestApp.Interpret(form, new FormMain.ParamsINTERPRETER("2026.12.14 10:00:00", DiscDrawing.DiscFile(appdata, "a.png"), false, true));
                DiscINFO discinfo = (DiscINFO)Assert.Single(Discs(form));
                Assert.True(File.Exists(discinfo.SavingPath + DiscDATA.FileDATA));
                Assert.True(File.Exists(discinfo.SavingPath + DiscDATA.FileIMAGE));
                // label_number shows the row's position, counting from one.
                Assert.Equal("1", discinfo.label_number.Text);

                TestApp.Call(form, "SelectDisc", discinfo);
                DiscDATA discdata = TestApp.Field<DiscDATA>(form, "actDiscDATA");
                Assert.Equal(discinfo.SavingPath, discdata.SavingPath);
                Assert.True(TestApp.Field<System.Windows.Forms.Panel>(form, "panelData").Enabled);
                // These edits go straight into the selected DiscDATA object, not through the
                // form's controls; the second form shows that closing the first one wrote them.
                discdata.drivername = "Kovacs Janos";
                discdata.records.Clear();
                discdata.records.Add(new Shaping2.Record { start = 360, end = 510, type = Shaping2.EventTypes.Driving });
            // closing the window saves the selected disc
            TestApp.Close(form);
            }
            // This form is built without NewForm, yet it finds the disc stored above, so it must
            // read from the same data location.
            using (FormMain form = new FormMain()) {
                TestApp.Call(form, "LoadDiscs");
                DiscINFO discinfo = (DiscINFO)Assert.Single(Discs(form));
                Assert.Equal("Kovacs Janos", discinfo.label_info2.Text);
                // Reading the stored file itself shows that the single driving record ending at
                // 510 was kept, not only the driver label.
                Assert.Equal(510, DiscDATA.LoadFromFile(discinfo.SavingPath, false).records.Single().end);

                // a press on the date of a disc whose folder has gone reads it once
                Directory.Delete(discinfo.SavingPath, true);
                // OnMouseDown is protected on Control, so reflection invokes it to simulate a left
                // press at (5, 5) on the date label.
                typeof(System.Windows.Forms.Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(discinfo.label_info1, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 5, 5, 0) });
                string log = File.ReadAllText(TestApp.Field<string>(form, "FileAPPLOG"));
                // Exactly one log line may report the missing folder, so the press must neither
                // throw nor log twice.
                Assert.Single(log.Split('\n'), line => line.Contains("Disc not read"));
            }
        }

        [Fact]
        public void UnreadablePictureIsAWarningAndNoDisc()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                string file = Path.Combine(appdata, "broken.bmp");
                File.WriteAllText(file, "not a picture");
                // A text file with a .bmp name must not stop interpreting: no disc is added and
                // the warning list holds one entry naming the file.
                TestApp.Interpret(form, new FormMain.ParamsINTERPRETER("", file, false, true));
                Assert.Empty(Discs(form));
                FormWarning warning = TestApp.Field<FormWarning>(form, "formwarning_interpreter");
                System.Windows.Forms.ListBox list = TestApp.Field<System.Windows.Forms.ListBox>(warning, "listBoxWarnings");
                Assert.Contains("broken.bmp", (string)Assert.Single(list.Items));
            }
        }

        [Fact]
        public void PostponeDuplicateAndDelete()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                string file = DiscDrawing.DiscFile(appdata, "a.png");
                TestApp.Interpret(form, new FormMain.ParamsINTERPRETER("", file, false, true));
                // Interpreting the same file twice gives two separate discs; nothing treats the
                // second one as a duplicate.
                TestApp.Interpret(form, new FormMain.ParamsINTERPRETER("", file, false, true));
                Assert.Equal(2, Discs(form).Count);
                DiscINFO first = (DiscINFO)Discs(form)[0];

                TestApp.Call(form, "DuplicateDisc", first);
                Assert.Equal(3, Discs(form).Count);
                // The copy is inserted directly after its source, at index 1, with its own folder
                // and image file.
                DiscINFO copy = (DiscINFO)Discs(form)[1];
                Assert.NotEqual(first.SavingPath, copy.SavingPath);
                Assert.True(File.Exists(copy.SavingPath + DiscDATA.FileIMAGE));

                // postponed discs leave the list while they are not shown, and come back when they are
                TestApp.SetField(form, "SHOWPOSTPONED", false);
                TestApp.Call(form, "SelectDisc", first);
                TestApp.Call(form, "setPostponedToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(2, Discs(form).Count);
                Assert.Null(TestApp.Field<DiscDATA>(form, "actDiscDATA"));
                TestApp.Call(form, "showPosToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(3, Discs(form).Count);
                // Shown again, the postponed disc returns to its old first place, and its stored
                // file has postponed set.
                Assert.Equal(first.SavingPath, ((DiscINFO)Discs(form)[0]).SavingPath);
                Assert.True(DiscDATA.LoadFromFile(first.SavingPath, false).postponed);
                Assert.Equal(copy.SavingPath, ((DiscINFO)Discs(form)[1]).SavingPath);

                // The thumbnail is kept before the delete so the test can see it was disposed,
                // since Width on a disposed GDI+ image throws ArgumentException.
                Image thumbnail = ((DiscINFO)Discs(form)[1]).picturebox.Image;
                TestApp.Call(form, "DeleteDisk", Discs(form)[1]);
                Assert.Equal(2, Discs(form).Count);
                // the row's picture goes with it
                Assert.Throws<ArgumentException>(() => thumbnail.Width);
                Assert.False(Directory.Exists(copy.SavingPath));
                // Numbers are counted again after the delete, so the remaining second row shows 2.
                Assert.Equal("2", ((DiscINFO)Discs(form)[1]).label_number.Text);
            }
        }
    }
}
