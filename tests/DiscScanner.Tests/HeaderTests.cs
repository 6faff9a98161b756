/*
 * Exercises the header of the selected disc in FormMain. Covered are text boxes, combo boxes and
 * date pickers that write into actDiscDATA, the distance taken from two odometer readings, and the
 * colouring in scanner mode. Also covered are name completion from stored lists, filling a disc
 * from a memorized or preceding disc, and the comment menu. FormWithDiscs writes disc folders to
 * disk before the form exists, loads them and selects the first, so every test starts with
 * actDiscDATA set. The small helpers only wrap TestApp.Field. The control and handler names given
 * as strings must match FormMain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiscScanner.Tests
{
    public class HeaderTests
    {
        /// <summary>
        /// A form listing the given number of stored discs, the first one selected.
        /// </summary>
        static FormMain FormWithDiscs(int count, out string appdata)
        {
            // A fresh data location. The discs are written into its Discs folder, which is where
            // LoadDiscs finds them.
            appdata = TestApp.NewAppData();
            string discs = Path.Combine(TestApp.DataFolder(appdata), "Discs");
            for (int i = 1; i <= count; i++) {
                // The folder names differ only by the index appended in two places, so each folder
                // is distinct; for i = 2 the name ends in 100002_000_0002.
                string folder = Path.Combine(discs, "20261214_10000" + i + "_000_000" + i);
                Directory.CreateDirectory(folder);
                // Each disc gets a blank 50×50 PNG image and a data file holding a single Scanned
                // line. That is all the loader is given here to list a disc.
                using (Bitmap bmp = new Bitmap(50, 50)) bmp.Save(Path.Combine(folder, DiscDATA.FileIMAGE), ImageFormat.Png);
                File.WriteAllText(Path.Combine(folder, DiscDATA.FileDATA), "Scanned=2026.12.14\r\n");
            }
            FormMain form = new FormMain();
            TestApp.Call(form, "LoadDiscs");
            // Selecting the first disc makes it actDiscDATA, which the tests then change through
            // the controls.
            TestApp.Call(form, "SelectDisc", Disc(form, 0));
            return form;
        }

        /// <summary>
        /// Returns the row at the given index of listDiscINFO, in list order.
        /// </summary>
        static DiscINFO Disc(FormMain form, int index)
        {
            return (DiscINFO)TestApp.Field<ArrayList>(form, "listDiscINFO")[index];
        }

        /// <summary>
        /// Any field type can be fetched here, not only controls; T must match the field's real
        /// type for the cast to succeed.
        /// </summary>
        static T Control<T>(FormMain form, string name)
        {
            return TestApp.Field<T>(form, name);
        }

        /// <summary>
        /// Returns the DiscDATA behind the header controls. Fetch it again after each SelectDisc to
        /// get the newly selected disc.
        /// </summary>
        static DiscDATA Current(FormMain form)
        {
            return TestApp.Field<DiscDATA>(form, "actDiscDATA");
        }

        /// <summary>
        /// Values entered in the controls land in actDiscDATA at once, with no save step. They are
        /// cleared from view when another disc is selected, come back on return, and are shown by a
        /// new form after Close.
        /// </summary>
        [Fact]
        public void HeaderValuesGoToTheDiscAndComeBackAfterAnotherDiscAndARestart()
        {
            string appdata;
            using (FormMain form = FormWithDiscs(2, out appdata)) {
                Control<TextBox>(form, "textBoxDriverName").Text = "Janos Kovacs";
                Control<TextBox>(form, "textBoxVehicle2").Text = "ABC-123";
                Control<TextBox>(form, "textBoxStartOdometer1").Text = "120500";
                Control<TextBox>(form, "textBoxFinishOdometer1").Text = "120987";
                Control<ComboBox>(form, "comboBoxFinishCountry3").SelectedItem = "H";
                Control<DateTimePicker>(form, "dateTimePickerStartDate").Value = new DateTime(2026, 12, 10);
                // Only the time part of this picker counts: 07:30 is stored as starttime 450, in
                // minutes after midnight (7 × 60 + 30).
                Control<DateTimePicker>(form, "dateTimePickerStartTime").Value = new DateTime(2000, 1, 1, 7, 30, 0);
                // One click on the crew label sets crew on the disc. The restarted form shows it
                // again as the StrModeCREW label text.
                TestApp.Call(form, "labelCrewMode_Click", null, EventArgs.Empty);
                TestApp.Call(form, "AddComment", "late");
                DiscDATA discdata = Current(form);
                Assert.Equal("Janos Kovacs", discdata.drivername);
                Assert.Equal("ABC-123", discdata.vehicle2);
                Assert.Equal("H", discdata.finishcountry3);
                Assert.Equal(new DateTime(2026, 12, 10), discdata.startdate);
                Assert.Equal(450, discdata.starttime);
                Assert.True(discdata.crew);
                Assert.Equal("late", discdata.remarks);
                // The distance is finish minus start odometer, computed from the two text boxes:
                // 120987 − 120500 = 487.
                Assert.Equal("487", Control<Label>(form, "labelDistance1").Text);
                Assert.Equal("Janos Kovacs", Disc(form, 0).label_info2.Text);

                // The second disc has no header data, so its boxes and distance label are empty
                // instead of keeping the first disc's values.
                TestApp.Call(form, "SelectDisc", Disc(form, 1));
                Assert.Equal("", Control<TextBox>(form, "textBoxDriverName").Text);
                Assert.Equal("", Control<Label>(form, "labelDistance1").Text);
                TestApp.Call(form, "SelectDisc", Disc(form, 0));
                Assert.Equal("ABC-123", Control<TextBox>(form, "textBoxVehicle2").Text);
                TestApp.Close(form);
            }
            // The restarted form reads the same folders, so these checks prove that Close wrote
            // the header to the data file.
            using (FormMain form = new FormMain()) {
                TestApp.Call(form, "LoadDiscs");
                TestApp.Call(form, "SelectDisc", Disc(form, 0));
                Assert.Equal("Janos Kovacs", Control<TextBox>(form, "textBoxDriverName").Text);
                Assert.Equal("H", Control<ComboBox>(form, "comboBoxFinishCountry3").Text);
                Assert.Equal(new DateTime(2026, 12, 10), Control<DateTimePicker>(form, "dateTimePickerStartDate").Value);
                Assert.Equal("07:30", Control<DateTimePicker>(form, "dateTimePickerStartTime").Value.ToString("HH:mm"));
                Assert.Equal("late", Control<TextBox>(form, "textBoxRemarks").Text);
                Assert.Equal("487", Control<Label>(form, "labelDistance1").Text);
                Assert.Equal(TestApp.Field<string>(form, "StrModeCREW"), Control<Label>(form, "labelCrewMode").Text);
            }
        }

        [Fact]
        public void ScannerModeMarksAnEmptyVehicleAndADiscOverMidnightNeedsItsStartTime()
        {
            string appdata;
            using (FormMain form = FormWithDiscs(1, out appdata)) {
                // SCANNERMODE is switched on after the form was built, and the colour follows the
                // next text change.
                TestApp.SetField(form, "SCANNERMODE", true);
                TextBox vehicle = Control<TextBox>(form, "textBoxVehicle1");
                vehicle.Text = "ABC-123";
                Assert.Equal(SystemColors.Window, vehicle.BackColor);
                vehicle.Text = "";
                // In scanner mode an empty vehicle box turns Plum, and a filled one keeps the
                // normal window colour.
                Assert.Equal(Color.Plum, vehicle.BackColor);

                DiscDATA discdata = Current(form);
                discdata.startdate = new DateTime(2026, 12, 10);
                discdata.finishdate = new DateTime(2026, 12, 10);
                // A start time is not needed when the start and finish dates are the same day. It
                // is needed when the finish falls on a later day and starttime has not been given.
                // It is not needed again once starttime is 420 (07:00).
                Assert.False((bool)TestApp.Call(form, "StartTimeNeeded", discdata));
                discdata.finishdate = new DateTime(2026, 12, 11);
                Assert.True((bool)TestApp.Call(form, "StartTimeNeeded", discdata));
                discdata.starttime = 420;
                Assert.False((bool)TestApp.Call(form, "StartTimeNeeded", discdata));
            }
        }

        [Fact]
        public void TypedLettersOfferListedNamesAndEnterTakesOne()
        {
            string appdata;
            using (FormMain form = FormWithDiscs(1, out appdata)) {
                DataDiscScanner data = TestApp.Field<DataDiscScanner>(form, "DATA");
                data.Drivers.AddRange(new[] { "Janos Kovacs", "Peter Nagy", "Anna Kovari" });
                // With REVERSENAME on, each listed name is offered with its words swapped, so an
                // entry "A B" is shown as "B A".
                TestApp.SetField(form, "REVERSENAME", true);
                TextBox driver = Control<TextBox>(form, "textBoxDriverName");
                ListBox dropdown = Control<ListBox>(form, "listBoxDropDown");
                // The enter handler is called first, as gaining focus would. After that, text
                // changes fill the drop-down.
                TestApp.Call(form, "textBox_Enter", driver, EventArgs.Empty);
                // Matching ignores case and looks at the swapped names: "kov" finds both entries
                // whose first shown word starts that way, in list order, and "Ann" finds one by
                // its last word.
                driver.Text = "kov";
                Assert.Equal(new[] { "Kovacs Janos", "Kovari Anna" }, dropdown.Items.Cast<string>());
                driver.Text = "Ann";
                Assert.Equal("Kovari Anna", Assert.Single(dropdown.Items));
                // Enter takes the only offered name into the box and into the disc, then empties
                // the drop-down.
                TestApp.Call(form, "textBox_PreviewKeyDown", driver, new PreviewKeyDownEventArgs(Keys.Enter));
                Assert.Equal("Kovari Anna", driver.Text);
                Assert.Equal("Kovari Anna", Current(form).drivername);
                Assert.Empty(dropdown.Items);
            }
        }

        [Fact]
        public void AMemorizedOrPreviousDiscFillsTheNextOne()
        {
            string appdata;
            using (FormMain form = FormWithDiscs(3, out appdata)) {
                DiscDATA first = Current(form);
                first.drivername = "Janos Kovacs";
                first.finishdate = new DateTime(2026, 12, 11);
                first.vehicle1 = "ABC-123";
                first.vehicle2 = "XYZ-987";
                first.trailer2 = "TR-77";
                first.finishlocation2 = "Wien";
                first.finishodometer2 = "120987";
                // Memorizing keeps the first disc's header to be used by the fill from the
                // memorized disc below.
                TestApp.Call(form, "memorizeDiscToolStripMenuItem_Click", null, EventArgs.Empty);

                TestApp.Call(form, "SelectDisc", Disc(form, 2));
                Current(form).drivername = "Peter Nagy";
                // The fill overwrites the name typed on the third disc and moves finish values
                // into start fields. The finish date becomes the start date, finish location 2
                // becomes start location 1, vehicle 2 becomes vehicle 1, trailer 2 becomes trailer
                // 1, and finish odometer 2 becomes start odometer 1.
                TestApp.Call(form, "basisOfMemorizedToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("Janos Kovacs", Control<TextBox>(form, "textBoxDriverName").Text);
                Assert.Equal(new DateTime(2026, 12, 11), Current(form).startdate);
                Assert.Equal("Wien", Current(form).startlocation1);
                Assert.Equal("XYZ-987", Control<TextBox>(form, "textBoxVehicle1").Text);
                Assert.Equal("TR-77", Current(form).trailer1);
                Assert.Equal("120987", Current(form).startodometer1);

                // all discs: the second goes on from the first, the third from the second
                TestApp.Call(form, "toolStripMenuItemAutomaticFillingAll_Click", null, EventArgs.Empty);
                // The second disc took the first disc's values and was saved, as its stored file
                // and its row label both show.
                DiscDATA second = DiscDATA.LoadFromFile(Disc(form, 1).SavingPath, false);
                Assert.Equal("Janos Kovacs", second.drivername);
                Assert.Equal("XYZ-987", second.vehicle1);
                Assert.Equal("Janos Kovacs", Disc(form, 1).label_info2.Text);
                // the second disc gives no finish date, so the third keeps its start date
                Assert.Equal(new DateTime(2026, 12, 11), Current(form).startdate);
            }
        }

        [Fact]
        public void StoredCommentsComeBeforeTheSeparatorAndGoIntoTheRemarks()
        {
            string appdata;
            using (FormMain form = FormWithDiscs(1, out appdata)) {
                DataDiscScanner data = TestApp.Field<DataDiscScanner>(form, "DATA");
                // The editor is built on data.Comments. Its Names come back through SetList, which
                // here also writes Comments.txt one name per line.
                FormDataList editor = new FormDataList(TestApp.Field<ClassStringResources>(form, "RES"), "Comments", data.Comments);
                editor.AddName("Ferry delayed");
                editor.AddName("Late start");
                TestApp.Call(form, "SetList", data.Comments, editor.Names);
                // Rebuilding the comment menu puts the stored comments first, in list order, and
                // then the form's existing separator at index 2.
                TestApp.Call(form, "ReloadPopUpComments");
                ContextMenuStrip menu = Control<ContextMenuStrip>(form, "contextMenuStripComment");
                Assert.Equal(new[] { "Ferry delayed", "Late start" }, new[] { menu.Items[0].Text, menu.Items[1].Text });
                Assert.Same(Control<ToolStripSeparator>(form, "toolStripSeparator4"), menu.Items[2]);
                Control<TextBox>(form, "textBoxRemarks").Text = "checked";
                // Picking a comment appends it to the remarks after a comma and space, so
                // "checked" becomes "checked, Late start" on the disc.
                menu.Items[1].PerformClick();
                Assert.Equal("checked, Late start", Current(form).remarks);
                Assert.Equal(new[] { "Ferry delayed", "Late start" }, File.ReadAllLines(Path.Combine(TestApp.DataFolder(appdata), "Comments.txt")));
            }
        }
    }
}
