/*
 * Binds the header fields of panelData to the current disc's data, actDiscDATA, and also handles
 * name suggestions, dates and start time, stored comments, automatic filling from other discs, and
 * editing DATA's name lists. ShowDiscDATA copies a disc into the controls while ShowingDiscDATA is
 * set, and the change handlers copy each edit back into actDiscDATA, matching control to field by
 * reflection on the control's name. One shared list box, listBoxDropDown, serves every field that
 * offers suggestions; linkedTextBox names the field it currently belongs to. Date and start-time
 * edits call StartAetrWorker, except while a disc is being shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using myshared;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Set while ShowDiscDATA puts a disc's values into the fields, so that no suggestions open.
        /// </summary>
        private bool ShowingDiscDATA = false;
        /// <summary>
        /// The date a date picker held when it got the focus.
        /// </summary>
        private DateTime DateEntered;

        #region --- Header fields ---

        /// <summary>
        /// Each box must map through DataField to a string field of DiscDATA; for a name without a
        /// matching field GetField returns null and the GetValue in ShowDiscDATA would throw.
        /// </summary>
        private TextBox[] HeaderTextBoxes()
        {
            return new TextBox[] { textBoxDriverName, textBoxRemarks,
                textBoxVehicle1, textBoxTrailer1, textBoxStartOdometer1, textBoxFinishOdometer1, textBoxStartLocation1, textBoxFinishLocation1,
                textBoxVehicle2, textBoxTrailer2, textBoxStartOdometer2, textBoxFinishOdometer2, textBoxStartLocation2, textBoxFinishLocation2,
                textBoxVehicle3, textBoxTrailer3, textBoxStartOdometer3, textBoxFinishOdometer3, textBoxStartLocation3, textBoxFinishLocation3 };
        }

        /// <summary>
        /// Same naming rule as the text boxes, and each combo box's items are the values its field
        /// may hold.
        /// </summary>
        private ComboBox[] CountryComboBoxes()
        {
            return new ComboBox[] { comboBoxStartCountry1, comboBoxFinishCountry1, comboBoxStartCountry2, comboBoxFinishCountry2, comboBoxStartCountry3, comboBoxFinishCountry3 };
        }

        /// <summary>
        /// The DiscDATA field a header control shows is named by the control's name without its
        /// kind, in lower case: textBoxStartOdometer1 shows startodometer1, comboBoxFinishCountry2
        /// finishcountry2.
        /// </summary>
        private static FieldInfo DataField(Control control)
        {
            // "comboBox" is 8 characters and "textBox" 7, so only the kind prefix is cut:
            // "textBoxStartOdometer1" becomes "StartOdometer1".
            string name = control.Name.Substring(control is ComboBox ? "comboBox".Length : "textBox".Length);
            // GetField without binding flags finds only public fields, so the DiscDATA fields must
            // be public and their names must match in lower case.
            return typeof(DiscDATA).GetField(name.ToLowerInvariant());
        }

        /// <summary>
        /// Shows the header data of actDiscDATA in panelData.
        /// </summary>
        private void ShowDiscDATA()
        {
            // Set before any control changes, so the TextChanged and ValueChanged events raised
            // below neither open suggestions nor start the disc check.
            ShowingDiscDATA = true;
            // Closes any suggestions still open for the disc shown before.
            HideDropDown();
            // The cast requires every header field to be a string; each assignment raises
            // TextChanged, which writes the same text straight back.
            foreach (TextBox textbox in HeaderTextBoxes()) textbox.Text = (string)DataField(textbox).GetValue(actDiscDATA);
            // IndexOf gives -1 for a value not among the items, or for null, and Math.Max turns
            // that into 0, so such a disc shows the first item.
            foreach (ComboBox combobox in CountryComboBoxes()) combobox.SelectedIndex = Math.Max(0, combobox.Items.IndexOf(DataField(combobox).GetValue(actDiscDATA)));
            // ShowDate keeps the value inside the picker's limits, so an out-of-range date cannot
            // throw here.
            ShowDate(dateTimePickerStartDate, actDiscDATA.startdate);
            ShowDate(dateTimePickerFinishDate, actDiscDATA.finishdate);
            // BaseDate marks a date not given yet; the panel then covers the picker.
            panelStartDate.Visible = actDiscDATA.startdate == MyAetrDate.BaseDate;
            panelFinishDate.Visible = actDiscDATA.finishdate == MyAetrDate.BaseDate;
            ShowStartTime();
            labelCrewMode.Text = actDiscDATA.crew ? StrModeCREW : StrModeALONE;
            checkBoxEmptyDisc.Checked = actDiscDATA.emptydisc;
            ShowDistances();
            // Cleared only after the last control is set, so every event raised above still sees
            // it.
            ShowingDiscDATA = false;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Until a disc is loaded there is nowhere to write, so edits are ignored.
            if (actDiscDATA == null) return;
            TextBox textbox = (TextBox)sender;
            DataField(textbox).SetValue(actDiscDATA, textbox.Text);
            // Keeps the disc's DiscINFO in step with the driver name through SetInfo2.
            if (textbox == textBoxDriverName && actDiscINFO != null) actDiscINFO.SetInfo2(actDiscDATA.drivername);
            // In scanner mode an empty first vehicle is marked with a plum background until
            // something is typed.
            if (textbox == textBoxVehicle1 && SCANNERMODE == true) textBoxVehicle1.BackColor = textbox.Text == "" ? Color.Plum : SystemColors.Window;
            ShowDistances();
            // Suggestions follow typing only in the field they belong to, and never while
            // ShowDiscDATA fills the fields.
            if (textbox == linkedTextBox && !ShowingDiscDATA) ShowDropDown(textbox);
        }

        private void ShowDistances()
        {
            // One distance per vehicle tab, recomputed after every header edit, since any odometer
            // may have changed.
            labelDistance1.Text = Distance(actDiscDATA.startodometer1, actDiscDATA.finishodometer1);
            labelDistance2.Text = Distance(actDiscDATA.startodometer2, actDiscDATA.finishodometer2);
            labelDistance3.Text = Distance(actDiscDATA.startodometer3, actDiscDATA.finishodometer3);
            // The distance read off the disc, beside each vehicle's odometer distance.
            labelCalcDistance1.Text = labelCalcDistance2.Text = labelCalcDistance3.Text = actDiscDATA.calcdistance < 0 ? "" : actDiscDATA.calcdistance.ToString("0");
        }

        /// <summary>
        /// Finish minus start odometer; empty while either is not a whole number.
        /// </summary>
        private static string Distance(string start, string finish)
        {
            long s, f;
            // Both values are trimmed and parsed as whole numbers: " 1200 " and "1450" give "250",
            // "1450" and "1200" give "-250", and "12a" gives "".
            return long.TryParse(start.Trim(), out s) && long.TryParse(finish.Trim(), out f) ? (f - s).ToString() : "";
        }

        private void comboBoxTextChanged(object sender, EventArgs e)
        {
            // The combo box text goes into the field its name maps to, by the same rule as the
            // text boxes.
            if (actDiscDATA != null) DataField((Control)sender).SetValue(actDiscDATA, ((ComboBox)sender).Text);
        }

        private void labelCrewMode_Click(object sender, EventArgs e)
        {
            if (actDiscDATA == null) return;
            // Each click flips between crew and alone, and the label follows at once.
            actDiscDATA.crew = !actDiscDATA.crew;
            labelCrewMode.Text = actDiscDATA.crew ? StrModeCREW : StrModeALONE;
        }

        private void checkBoxEmptyDisc_CheckedChanged(object sender, EventArgs e)
        {
            if (actDiscDATA != null) actDiscDATA.emptydisc = checkBoxEmptyDisc.Checked;
        }

        #endregion

        #region --- Suggestions ---

        /// <summary>
        /// The list of names a field offers, or null for a field without one.
        /// </summary>
        private List<string> NameList(TextBox textbox)
        {
            string name = textbox.Name;
            // The driver box is matched by reference first; the other boxes are matched by name
            // prefix, and "Location" covers every start and finish location. Remarks and odometers
            // get null and so offer nothing.
            return textbox == textBoxDriverName ? DATA.Drivers : name.StartsWith("textBoxVehicle") ? DATA.Vehicles : name.StartsWith("textBoxTrailer") ? DATA.Trailers : name.Contains("Location") ? DATA.Locations : null;
        }

        /// <summary>
        /// Driver names are kept given names first; REVERSENAME shows them family name (the last
        /// word) first.
        /// </summary>
        private string ShownDriverName(string name)
        {
            // The last space splits the name: "Given Middle Family" is shown as "Family Given
            // Middle"; a one-word name stays as it is.
            int i = name.LastIndexOf(' ');
            return REVERSENAME == false || i < 0 ? name : name.Substring(i + 1) + " " + name.Substring(0, i);
        }

        private string StoredDriverName(string name)
        {
            // Undoes ShownDriverName by splitting at the first space: "Family Given Middle"
            // becomes "Given Middle Family" again. Names are turned this way when they come back
            // from the list editor.
            int i = name.IndexOf(' ');
            return REVERSENAME == false || i < 0 ? name : name.Substring(i + 1) + " " + name.Substring(0, i);
        }

        /// <summary>
        /// The names of the field's list, as shown, that begin with what is typed, or have a word
        /// that does; all of them while nothing is typed.
        /// </summary>
        private List<string> Suggestions(TextBox textbox)
        {
            List<string> result = new List<string>();
            List<string> list = NameList(textbox);
            // A field without a list gets an empty result, which ShowDropDown treats as nothing to
            // show.
            if (list == null) return result;
            string typed = textbox.Text.Trim();
            foreach (string stored in list) {
                // Driver names are compared and returned in their shown form, so the order of
                // words the user sees is the order that matches.
                string name = textbox == textBoxDriverName ? ShownDriverName(stored) : stored;
                // An empty typed text is a prefix of every name, so all are listed. Typed "tr"
                // matches "Truck 12" at its start and "Big Trailer" through " tr".
                if (name.StartsWith(typed, StringComparison.CurrentCultureIgnoreCase) || name.IndexOf(" " + typed, StringComparison.CurrentCultureIgnoreCase) >= 0) result.Add(name);
            }
            return result;
        }

        /// <summary>
        /// Opens the suggestions under the field, unless there are none or the field already holds
        /// the only one.
        /// </summary>
        private void ShowDropDown(TextBox textbox)
        {
            List<string> names = Suggestions(textbox);
            // A field already holding its only suggestion, in any case, keeps the list closed
            // instead of offering that same name.
            if (names.Count == 0 || (names.Count == 1 && string.Equals(names[0], textbox.Text, StringComparison.CurrentCultureIgnoreCase))) {
                HideDropDown();
                return;
            }
            // BeginUpdate and EndUpdate keep the list box from redrawing once per added item.
            listBoxDropDown.BeginUpdate();
            listBoxDropDown.Items.Clear();
            listBoxDropDown.Items.AddRange(names.ToArray());
            listBoxDropDown.EndUpdate();
            // The field's bottom-left corner is carried from its parent's coordinates through the
            // screen into panelData's client coordinates, the frame SetBounds is given here.
            Point p = panelData.PointToClient(textbox.Parent.PointToScreen(new Point(textbox.Left, textbox.Bottom)));
            // At most 8 rows are sized and the rest scroll: 12 names with an ItemHeight of 13 give
            // 8 × 13 + 4 = 108 pixels.
            listBoxDropDown.SetBounds(p.X, p.Y, textbox.Width, Math.Min(names.Count, 8) * listBoxDropDown.ItemHeight + 4);
            listBoxDropDown.Visible = true;
            listBoxDropDown.BringToFront();
        }

        private void HideDropDown()
        {
            listBoxDropDown.Visible = false;
            // An empty Items collection is what the key handlers test to tell a closed list from
            // an open one.
            listBoxDropDown.Items.Clear();
        }

        /// <summary>
        /// The chosen suggestion, or the first one, goes into the field being completed.
        /// </summary>
        private void TakeDropDownItem()
        {
            TextBox textbox = linkedTextBox;
            if (textbox == null || listBoxDropDown.Items.Count == 0) return;
            // Without a selection the first suggestion is taken.
            string name = (string)(listBoxDropDown.SelectedItem ?? listBoxDropDown.Items[0]);
            HideDropDown();
            // Unlinked while Text is set, so textBox_TextChanged does not reopen the list for the
            // name just taken; then linked again for further typing.
            linkedTextBox = null;
            textbox.Text = name;
            linkedTextBox = textbox;
            textbox.Focus();
            // The caret goes to the end of the taken name, so typing continues after it.
            textbox.SelectionStart = textbox.Text.Length;
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            HideDropDown();
            // The entered field becomes the one suggestions belong to; the list of any earlier
            // field was closed just before.
            linkedTextBox = (TextBox)sender;
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            // Deferred until the focus change has finished, so FieldLeft can see whether the focus
            // landed in the list box.
            BeginInvoke(new Action<TextBox>(FieldLeft), sender);
        }

        /// <summary>
        /// Runs once the focus has moved on: unless it only went between the field and its
        /// suggestions, they close.
        /// </summary>
        private void FieldLeft(TextBox textbox)
        {
            // Moving between the field and its list keeps the link and the list open.
            if (textbox.Focused || listBoxDropDown.Focused) return;
            // Another field may already have taken the link through its Enter event; only a field
            // still linked tears down.
            if (textbox == linkedTextBox) {
                HideDropDown();
                linkedTextBox = null;
            }
        }

        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys in a field that does not own the suggestions are left alone.
            if (sender != linkedTextBox) return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
                // Up or Down opens a closed list first; the second check stops when there are
                // still no suggestions.
                if (listBoxDropDown.Items.Count == 0) ShowDropDown(linkedTextBox);
                if (listBoxDropDown.Items.Count == 0) return;
                listBoxDropDown.Focus();
                // Down starts at the first suggestion, Up at the last.
                listBoxDropDown.SelectedIndex = e.KeyCode == Keys.Down ? 0 : listBoxDropDown.Items.Count - 1;
            } else if (e.KeyCode == Keys.Enter) {
                // Enter takes the selected suggestion, or the first; with the list closed,
                // TakeDropDownItem does nothing.
                TakeDropDownItem();
            } else if (e.KeyCode == Keys.Escape) {
                HideDropDown();
            }
        }

        private void listBoxDropDown_DoubleClick(object sender, EventArgs e)
        {
            TakeDropDownItem();
        }

        private void listBoxDropDown_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (linkedTextBox == null) return;
            if (e.KeyCode == Keys.Enter) {
                TakeDropDownItem();
            } else if (e.KeyCode == Keys.Escape) {
                HideDropDown();
                linkedTextBox.Focus();
            } else if (e.KeyCode == Keys.Up && listBoxDropDown.SelectedIndex <= 0) {
                linkedTextBox.Focus();
            }
        }

        private void listBoxDropDown_Leave(object sender, EventArgs e)
        {
            // Leaving the list runs the same deferred check for the linked field, so the list
            // closes unless the focus went back to that field.
            if (linkedTextBox != null) BeginInvoke(new Action<TextBox>(FieldLeft), linkedTextBox);
        }

        #endregion

        #region --- Dates and start time ---

        private static void ShowDate(DateTimePicker picker, DateTime date)
        {
            // Setting Value outside MinDate and MaxDate throws ArgumentOutOfRangeException, so the
            // date is clamped to the nearer limit.
            picker.Value = date < picker.MinDate ? picker.MinDate : date > picker.MaxDate ? picker.MaxDate : date;
        }

        /// <summary>
        /// The start time picker shows only the time; its date stays BaseDate, inside its limits.
        /// </summary>
        private void ShowStartTime()
        {
            // Keeps dateTimePickerStartTime_ValueChanged from writing the value back and
            // restarting the check while the disc's own value is shown.
            SuspendStartTimeReset = true;
            // starttime counts minutes after midnight: 450 shows as 07:30 on BaseDate.
            dateTimePickerStartTime.Value = MyAetrDate.BaseDate.AddMinutes(actDiscDATA.starttime);
            SuspendStartTimeReset = false;
        }

        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (SuspendStartTimeReset || actDiscDATA == null) return;
            // 07:30 is stored as 7 × 60 + 30 = 450; seconds are dropped.
            actDiscDATA.starttime = dateTimePickerStartTime.Value.Hour * 60 + dateTimePickerStartTime.Value.Minute;
            StartAetrWorker();
        }

        private void dateTimePickerStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (actDiscDATA == null) return;
            // Only the date part is kept, so comparisons with BaseDate and with the other date
            // ignore any time.
            actDiscDATA.startdate = dateTimePickerStartDate.Value.Date;
            panelStartDate.Visible = actDiscDATA.startdate == MyAetrDate.BaseDate;
            // Keeps the disc's DiscINFO in step with the new start date through SetInfo1.
            if (actDiscINFO != null) actDiscINFO.SetInfo1(actDiscDATA.startdate);
            // A disc being shown is checked by whoever shows it.
            if (!ShowingDiscDATA) StartAetrWorker();
        }

        private void dateTimePickerFinishDate_ValueChanged(object sender, EventArgs e)
        {
            if (actDiscDATA == null) return;
            actDiscDATA.finishdate = dateTimePickerFinishDate.Value.Date;
            // The finish date only toggles its panel; it does not start the disc check.
            panelFinishDate.Visible = actDiscDATA.finishdate == MyAetrDate.BaseDate;
        }

        /// <summary>
        /// A picker whose date is not given yet starts from the disc's other date, or from today.
        /// </summary>
        private void EnterDate(DateTimePicker picker, DateTime date, DateTime other)
        {
            // Remembered so that the Leave handler can tell whether the date changed while the
            // picker had the focus.
            DateEntered = date;
            // Any change of Value raises the picker's ValueChanged, so the date shown here becomes
            // the disc's date as soon as the picker is entered, and leaving it then differs from
            // DateEntered.
            if (date == MyAetrDate.BaseDate) ShowDate(picker, other != MyAetrDate.BaseDate ? other : DateTime.Today);
        }

        private void dateTimePickerStartDate_Enter(object sender, EventArgs e)
        {
            if (actDiscDATA != null) EnterDate(dateTimePickerStartDate, actDiscDATA.startdate, actDiscDATA.finishdate);
        }

        private void dateTimePickerFinishDate_Enter(object sender, EventArgs e)
        {
            if (actDiscDATA != null) EnterDate(dateTimePickerFinishDate, actDiscDATA.finishdate, actDiscDATA.startdate);
        }

        private void dateTimePickerStartDate_Leave(object sender, EventArgs e)
        {
            // The dialog is asked for only after a real change, and deferred until the focus has
            // settled.
            if (actDiscDATA != null && actDiscDATA.startdate != DateEntered) BeginInvoke(new Action(AskStartTime));
        }

        private void dateTimePickerFinishDate_Leave(object sender, EventArgs e)
        {
            if (actDiscDATA != null && actDiscDATA.finishdate != DateEntered) BeginInvoke(new Action(AskStartTime));
        }

        /// <summary>
        /// A disc finished on a later day than it started was in over midnight: its 24 hours can be
        /// placed only when the time it was put in is known.
        /// </summary>
        private bool StartTimeNeeded(DiscDATA discdata)
        {
            // Start 3 May, finish 4 May, starttime 0 gives true. A start time of exactly midnight
            // counts as not given and is asked for again.
            return discdata.startdate != MyAetrDate.BaseDate && discdata.finishdate > discdata.startdate && discdata.starttime == 0;
        }

        private void AskStartTime()
        {
            // Checked again when the deferred call runs, since the disc or its dates may have
            // changed after it was queued.
            if (actDiscDATA == null || !StartTimeNeeded(actDiscDATA)) return;
            formstarttime = new FormStartTime(RES, actDiscDATA.starttime);
            // actDiscDATA is tested again after the modal dialog, since it may have become null
            // while the dialog was open.
            if (formstarttime.ShowDialog(this) == DialogResult.OK && actDiscDATA != null) {
                actDiscDATA.starttime = formstarttime.starttime;
                ShowStartTime();
                StartAetrWorker();
            }
            // The dialog is disposed whatever was chosen, and the field is cleared so no closed
            // form stays referenced.
            formstarttime.Dispose();
            formstarttime = null;
        }

        /// <summary>
        /// The panels cover a date not given yet; a press on one hands the focus to its picker.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            dateTimePickerStartDate.Focus();
        }

        private void panelFinishDate_MouseDown(object sender, MouseEventArgs e)
        {
            dateTimePickerFinishDate.Focus();
        }

        #endregion

        #region --- Comments ---

        /// <summary>
        /// The stored comments are the items before the separator of the comment menu.
        /// </summary>
        private void ReloadPopUpComments()
        {
            // Removes every item above toolStripSeparator4 and disposes it; the separator must
            // stay in the menu, or the loop would run on until the menu has no items left.
            while (contextMenuStripComment.Items[0] != toolStripSeparator4) {
                ToolStripItem item = contextMenuStripComment.Items[0];
                contextMenuStripComment.Items.RemoveAt(0);
                item.Dispose();
            }
            // Comments are inserted at the top in DATA.Comments order, each opening comment_Click.
            for (int i = 0; i < DATA.Comments.Count; i++) contextMenuStripComment.Items.Insert(i, new ToolStripMenuItem(DATA.Comments[i], null, comment_Click));
            // With no stored comments the separator is hidden, so the menu begins with its own
            // commands.
            toolStripSeparator4.Visible = DATA.Comments.Count > 0;
        }

        private void comment_Click(object sender, EventArgs e)
        {
            // The menu item's text is the comment itself.
            AddComment(((ToolStripItem)sender).Text);
        }

        /// <summary>
        /// A chosen comment is added to the end of the remarks.
        /// </summary>
        private void AddComment(string comment)
        {
            string remarks = textBoxRemarks.Text.Trim();
            // Remarks "late start " and comment "road works" give "late start, road works";
            // setting Text also stores the remarks in the disc through TextChanged.
            textBoxRemarks.Text = remarks == "" ? comment : remarks + ", " + comment;
        }

        private void pictureBoxComment_Click(object sender, EventArgs e)
        {
            contextMenuStripComment.Show(pictureBoxComment, new Point(0, pictureBoxComment.Height));
        }

        private void addNewCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string comment = FormDataList.AskText(this, RES, MenuTitle(addNewCommentToolStripMenuItem));
            // A cancelled, blank or already stored comment is ignored; comparing the trimmed text
            // keeps duplicates out, case-sensitively.
            if (comment == null || comment.Trim() == "" || DATA.Comments.Contains(comment.Trim())) return;
            DATA.Comments.Add(comment.Trim());
            // The list is saved before the menu is rebuilt from it.
            DATA.Save();
            ReloadPopUpComments();
        }

        private void modifyCommentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditList(modifyCommentsToolStripMenuItem, DATA.Comments);
            // The menu is rebuilt even when the editor was cancelled.
            ReloadPopUpComments();
        }

        #endregion

        #region --- Automatic filling ---

        /// <summary>
        /// The current disc's data is the one in memory; any other disc is read from its folder.
        /// </summary>
        private DiscDATA DiscDataOf(DiscINFO discinfo)
        {
            // For the current disc the object in memory is changed directly; other discs are
            // loaded from SavingPath as separate objects, so changes reach them only through
            // SaveToFile.
            return discinfo == actDiscINFO ? actDiscDATA : DiscDATA.LoadFromFile(discinfo.SavingPath, false);
        }

        /// <summary>
        /// The vehicle tab a disc ended with: the last one that has a vehicle, else the first.
        /// </summary>
        private static int LastVehicleTab(DiscDATA discdata)
        {
            // A disc with vehicle1 and vehicle2 but no vehicle3 gives tab 2.
            return discdata.vehicle3 != "" ? 3 : discdata.vehicle2 != "" ? 2 : 1;
        }

        private static string TabValue(DiscDATA discdata, string field, int tab)
        {
            // The field name is built from the stem and tab: "finishlocation" with tab 2 reads
            // finishlocation2.
            return (string)typeof(DiscDATA).GetField(field + tab).GetValue(discdata);
        }

        private void MemorizeDisc(DiscINFO discinfo)
        {
            DiscDATA discdata = DiscDataOf(discinfo);
            // All the memorized place, vehicle, trailer and odometer values come from the same
            // tab, the last one used.
            int tab = LastVehicleTab(discdata);
            AutomaticFilling_Memorized_DriverName = discdata.drivername;
            AutomaticFilling_Memorized_FinishDate = discdata.finishdate;
            AutomaticFilling_Memorized_FinishLocation = TabValue(discdata, "finishlocation", tab);
            AutomaticFilling_Memorized_LastVehicle = TabValue(discdata, "vehicle", tab);
            AutomaticFilling_Memorized_LastTrailer = TabValue(discdata, "trailer", tab);
            AutomaticFilling_Memorized_FinishOdometer = TabValue(discdata, "finishodometer", tab);
        }

        /// <summary>
        /// A disc goes on from where an earlier one ended: its driver, start date, start place,
        /// first vehicle and trailer and start odometer are filled from it; what the earlier disc
        /// does not give stays as it is.
        /// </summary>
        private void FillDisc(DiscINFO discinfo, string drivername, DateTime finishdate, string finishlocation, string vehicle, string trailer, string finishodometer)
        {
            DiscDATA discdata = DiscDataOf(discinfo);
            if (drivername != "") discdata.drivername = drivername;
            // BaseDate means no finish date was given, so the start date is then left as it is.
            if (finishdate != MyAetrDate.BaseDate) discdata.startdate = finishdate;
            if (finishlocation != "") discdata.startlocation1 = finishlocation;
            if (vehicle != "") discdata.vehicle1 = vehicle;
            if (trailer != "") discdata.trailer1 = trailer;
            if (finishodometer != "") discdata.startodometer1 = finishodometer;
            // Saved to file every time, whether the data came from memory or from the disc's
            // folder.
            discdata.SaveToFile(false);
            ShowDiscInfo(discinfo, discdata);
            // Only the disc on screen needs its fields refreshed and the disc check started again.
            if (discinfo == actDiscINFO) {
                ShowDiscDATA();
                StartAetrWorker();
            }
        }

        private void FillFromPreviousDisc(DiscINFO discinfo)
        {
            int index = listDiscINFO.IndexOf(discinfo);
            // The first disc, at index 0, or a disc not in the list, at -1, has no disc before it.
            if (index < 1) return;
            DiscDATA previous = DiscDataOf((DiscINFO)listDiscINFO[index - 1]);
            int tab = LastVehicleTab(previous);
            // The earlier disc's last used tab supplies the finish place, vehicle, trailer and
            // odometer: a finishodometer2 of "15300" becomes this disc's startodometer1.
            FillDisc(discinfo, previous.drivername, previous.finishdate, TabValue(previous, "finishlocation", tab), TabValue(previous, "vehicle", tab), TabValue(previous, "trailer", tab), TabValue(previous, "finishodometer", tab));
        }

        private void FillFromLastUploaded(DiscINFO discinfo)
        {
            // Fills from the AutomaticFilling_LastUploaded_ values held by the form.
            FillDisc(discinfo, AutomaticFilling_LastUploaded_DriverName, AutomaticFilling_LastUploaded_FinishDate, AutomaticFilling_LastUploaded_FinishLocation, AutomaticFilling_LastUploaded_LastVehicle, AutomaticFilling_LastUploaded_LastTrailer, AutomaticFilling_LastUploaded_FinishOdometer);
        }

        private void FillFromMemorized(DiscINFO discinfo)
        {
            FillDisc(discinfo, AutomaticFilling_Memorized_DriverName, AutomaticFilling_Memorized_FinishDate, AutomaticFilling_Memorized_FinishLocation, AutomaticFilling_Memorized_LastVehicle, AutomaticFilling_Memorized_LastTrailer, AutomaticFilling_Memorized_FinishOdometer);
        }

        private void basisOfLastUploadedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) FillFromLastUploaded(actDiscINFO);
        }

        private void basisOfPreviousDiscToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) FillFromPreviousDisc(actDiscINFO);
        }

        private void basisOfMemorizedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) FillFromMemorized(actDiscINFO);
        }

        private void memorizeDiscToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) MemorizeDisc(actDiscINFO);
        }

        private void basisOfLastUploadedDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (contextDiscINFO != null) FillFromLastUploaded(contextDiscINFO);
        }

        private void basisOfPreviousDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (contextDiscINFO != null) FillFromPreviousDisc(contextDiscINFO);
        }

        private void basisOfMemorizedDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (contextDiscINFO != null) FillFromMemorized(contextDiscINFO);
        }

        private void memDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (contextDiscINFO != null) MemorizeDisc(contextDiscINFO);
        }

        /// <summary>
        /// Each disc, from the second one down, goes on from the disc before it.
        /// </summary>
        private void toolStripMenuItemAutomaticFillingAll_Click(object sender, EventArgs e)
        {
            // A copy of the list is walked from top to bottom. Each filled disc is saved before
            // the next one reads it, so a driver filled into the second disc reaches the third.
            // Discs still uploading are skipped.
            foreach (DiscINFO discinfo in listDiscINFO.ToArray()) {
                if (!discinfo.uploading) FillFromPreviousDisc(discinfo);
            }
        }

        #endregion

        #region --- Data menu ---

        private static string MenuTitle(ToolStripMenuItem item)
        {
            // "&Drivers..." becomes "Drivers": every mnemonic & and any trailing dots are removed.
            return item.Text.Replace("&", "").TrimEnd('.');
        }

        /// <summary>
        /// Opens the list editor on one of DATA's lists; the list it gives back is kept.
        /// </summary>
        private void EditList(ToolStripMenuItem item, List<string> list)
        {
            bool drivers = list == DATA.Drivers;
            // Driver names are edited in shown form, so the editor gets a converted copy of the
            // list.
            using (FormDataList form = new FormDataList(RES, MenuTitle(item), drivers ? list.ConvertAll(ShownDriverName) : list)) {
                // On OK the edited driver names go back into stored form; a cancelled edit leaves
                // the list untouched.
                if (form.ShowDialog(this) == DialogResult.OK) SetList(list, drivers ? form.Names.ConvertAll(StoredDriverName) : form.Names);
            }
        }

        private void SetList(List<string> list, List<string> names)
        {
            // The list object is refilled in place, because NameList and other code hold DATA's
            // own list instances.
            list.Clear();
            list.AddRange(names);
            DATA.Save();
        }

        private void toolStripMenuItemDataDrivers_Click(object sender, EventArgs e)
        {
            EditList(toolStripMenuItemDataDrivers, DATA.Drivers);
        }

        private void toolStripMenuItemDataLocations_Click(object sender, EventArgs e)
        {
            EditList(toolStripMenuItemDataLocations, DATA.Locations);
        }

        private void toolStripMenuItemDataVehicles_Click(object sender, EventArgs e)
        {
            EditList(toolStripMenuItemDataVehicles, DATA.Vehicles);
        }

        private void toolStripMenuItemDataTrailers_Click(object sender, EventArgs e)
        {
            EditList(toolStripMenuItemDataTrailers, DATA.Trailers);
        }

        #endregion
    }
}
