/*
 * Tests editing of the selected disc's records and the start and finish time dialog. FormWithDisc
 * stores one empty disc straight through DiscDATA.SaveToFile and creates the record ListView's
 * handle. It then loads and selects that disc, so each test edits actDiscDATA through FormMain's
 * record methods. Records writes the records as start-end plus the first letter of the type, e.g.
 * "0-360R", so each expected state is one string.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiscScanner.Tests
{
    public class RecordsTests
    {
        /// <summary>
        /// A main window with one stored disc, selected, with no records yet.
        /// </summary>
        static FormMain FormWithDisc(out DiscDATA discdata)
        {
            string appdata;
            FormMain form = TestApp.NewForm(out appdata);
            DiscDATA stored = new DiscDATA();
            // SavingPath ends in a backslash because file names are appended straight to it, as
            // with SavingPath + FileIMAGE.
            stored.SavingPath = TestApp.Field<string>(form, "PathAPPDISCS") + "disc\\";
            stored.image = new Bitmap(300, 300);
            stored.SaveToFile(true);
            // the record list keeps its selection once it has a window
            _ = TestApp.Field<ListView>(form, "listViewRecords").Handle;
            // Loading happens after the save, so exactly one disc is listed and selected.
            TestApp.Call(form, "LoadDiscs");
            TestApp.Call(form, "SelectDisc", TestApp.Field<ArrayList>(form, "listDiscINFO")[0]);
            discdata = TestApp.Field<DiscDATA>(form, "actDiscDATA");
            return form;
        }

        static string Records(DiscDATA discdata)
        {
            return string.Join(" ", discdata.records.Select(r => r.start + "-" + r.end + r.type.ToString()[0]));
        }

        [Fact]
        public void EditsAreListedSavedAndUndone()
        {
            DiscDATA discdata;
            using (FormMain form = FormWithDisc(out discdata)) {
                ListView list = TestApp.Field<ListView>(form, "listViewRecords");
                // A rest over the whole day, 0 to 1440, is the base that the later inserts cut
                // into.
                TestApp.Call(form, "InsertRecord", 0, 1440, Shaping2.EventTypes.Rest);
                // an insert inside a period splits it
                TestApp.Call(form, "InsertRecord", 360, 600, Shaping2.EventTypes.Driving);
                Assert.Equal("0-360R 360-600D 600-1440R", Records(discdata));
                // originalrecords is set by hand to this three-record state, which
                // LoadOriginalRecords goes back to below.
                discdata.originalrecords = DiscDATA.CopyRecords(discdata.records);

                TestApp.Call(form, "ChangeRecordType", 1, Shaping2.EventTypes.Work);
                // A row shows start, end, duration and type, so 360 to 600 reads 06:00, 10:00,
                // 04:00. The changed row stays selected.
                Assert.Equal(new[] { "06:00", "10:00", "04:00", "Work" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(1, list.SelectedIndices[0]);

                TestApp.Call(form, "InsertRecord", 400, 450, Shaping2.EventTypes.Driving);
                // Inserting 400 to 450 driving splits the work record. Merging index 2 with the
                // next record joins 400 to 450 with 450 to 600, keeping the driving type.
                TestApp.Call(form, "MergeRecord", 2, true);
                Assert.Equal("0-360R 360-400W 400-600D 600-1440R", Records(discdata));

                // moving a period cuts what it comes over and leaves a gap where it was
                TestApp.Call(form, "ModifyRecordTime", 2, 420, 700);
                Assert.Equal("0-360R 360-400W 420-700D 700-1440R", Records(discdata));
                // Every edit is saved at once, so the stored file matches memory.
                Assert.Equal(Records(discdata), Records(DiscDATA.LoadFromFile(discdata.SavingPath, false)));

                // Undo goes back one edit, to the state before the move.
                TestApp.Call(form, "UndoRecords");
                Assert.Equal("0-360R 360-400W 400-600D 600-1440R", Records(discdata));
                Assert.Equal(4, list.Items.Count);
                // LoadOriginalRecords brings back originalrecords and saves them too.
                TestApp.Call(form, "LoadOriginalRecords");
                Assert.Equal("0-360R 360-600D 600-1440R", Records(discdata));
                Assert.Equal(Records(discdata), Records(DiscDATA.LoadFromFile(discdata.SavingPath, false)));

                // merging with the previous period keeps the record's own activity
                TestApp.Call(form, "MergeRecord", 1, false);
                // Index 1, 360 to 600 driving, has absorbed the 0 to 360 rest, giving 0 to 600
                // driving.
                Assert.Equal("0-600D 600-1440R", Records(discdata));
            }
        }

        [Fact]
        public void PressOnTheDiscSelectsTheRecordAtItsTimeAndTheMenuFitsIt()
        {
            DiscDATA discdata;
            using (FormMain form = FormWithDisc(out discdata)) {
                TestApp.Call(form, "InsertRecord", 0, 360, Shaping2.EventTypes.Rest);
                TestApp.Call(form, "InsertRecord", 360, 720, Shaping2.EventTypes.Driving);
                PictureBox disc = TestApp.Field<PictureBox>(form, "pictureBoxDisk");
                // right of the centre is 06:00 on an upright disc
                TestApp.Call(form, "pictureBoxDisk_MouseDown_1", disc, new MouseEventArgs(MouseButtons.Right, 1, disc.ClientSize.Width * 3 / 4, disc.ClientSize.Height / 2 + 1, 0));
                Assert.Equal(1, TestApp.Field<ListView>(form, "listViewRecords").SelectedIndices[0]);

                // Opening the menu enables only what fits. The last record cannot merge with a
                // next one, a driving record cannot be changed to driving, and no out-of-scope end
                // exists to delete yet.
                TestApp.Call(form, "contextMenuStripRecords_Opening", null, new System.ComponentModel.CancelEventArgs());
                Assert.False(TestApp.Field<ToolStripMenuItem>(form, "merge_with_next_ToolStripMenuItem").Enabled);
                Assert.True(TestApp.Field<ToolStripMenuItem>(form, "merge_with_prev_ToolStripMenuItem").Enabled);
                Assert.False(TestApp.Field<ToolStripMenuItem>(form, "change_to_driving_ToolStripMenuItem").Enabled);
                Assert.False(TestApp.Field<ToolStripMenuItem>(form, "deleteOutOfScopeEndToolStripMenuItem").Enabled);

                // a special event of the menu goes to the selected record's end, and is saved
                TestApp.Call(form, "insertOutOfScopeEndToolStripMenuItem_Click", null, EventArgs.Empty);
                DiscDATA.SpecialEvent ev = DiscDATA.LoadFromFile(discdata.SavingPath, false).specialevents.Single();
                Assert.Equal(DiscDATA.SpecialTypes.OutOfScopeEnd, ev.type);
                // 720 is the end of the selected record.
                Assert.Equal(720, ev.minute);
                TestApp.Call(form, "deleteOutOfScopeEndToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(discdata.specialevents);
            }
        }

        [Fact]
        public void StartFinishTimeRefusesAFinishBeforeTheStart()
        {
            // The dialog opens at 600 to 700. A finish of 540 (09:00) leaves DialogResult None,
            // shows the message and keeps end at 700.
            using (FormStartFinishTime dialog = new FormStartFinishTime("", 600, 700)) {
                TestApp.Field<DateTimePicker>(dialog, "dateTimePickerFinish").Value = DateTime.Today.AddMinutes(540);
                TestApp.Call(dialog, "buttonOk_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Equal("The finish time must be later than the start time.", TestApp.Field<Label>(dialog, "labelMessage").Text);
                Assert.Equal(700, dialog.end);

                // a finish at 00:00 is the end of the day
                TestApp.Field<DateTimePicker>(dialog, "dateTimePickerFinish").Value = DateTime.Today;
                TestApp.Call(dialog, "buttonOk_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // A finish of 00:00 becomes 1440, the end of the day, so it passes the
                // later-than-start check.
                Assert.Equal(1440, dialog.end);
            }
        }
    }
}
