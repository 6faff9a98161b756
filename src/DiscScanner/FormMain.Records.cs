/*
 * Edits and shows the activity records of the loaded disc, actDiscDATA, in three views: the list
 * listViewRecords, a painted picture of the disc in pictureBoxDisk and a speed strip in
 * panelSpeed. Menu handlers take a record from SelectedRecordIndex or a minute from EventMinute.
 * Each record edit goes through ChangeRecords, which pushes a copy of the records onto the undo
 * stack, applies the change, tidies the list and ends in RecordsChanged, which saves, redisplays
 * and calls StartAetrWorker. Special events are kept sorted by minute and also end in
 * RecordsChanged. Minutes run from 0 to 1440 after midnight: clockwise angles on the disc, x
 * positions on the strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shows the records of actDiscDATA in the list and on the disc picture.
        /// </summary>
        private void ShowRecords()
        {
            // While the list is rebuilt, listViewRecords_SelectedIndexChanged returns at once,
            // because Clear and the reselection both fire it; the picture and the strip are
            // repainted once, at the end.
            showingRecords = true;
            // BeginUpdate and EndUpdate hold back the list's redrawing while all of its rows are
            // replaced.
            listViewRecords.BeginUpdate();
            listViewRecords.Items.Clear();
            if (actDiscDATA != null) {
                foreach (Shaping2.Record r in actDiscDATA.records) {
                    // Each row holds start, end, duration and activity; for example, start 450 and
                    // end 525 give "07:30", "08:45" and "01:15".
                    ListViewItem item = new ListViewItem(new string[] { Clock(r.start), Clock(r.end), Clock(r.end - r.start), EventText(r.type) });
                    // The owner-drawn subitems read the record from Tag for its colour. The row
                    // index equals the record's index in records, which SelectedRecordIndex relies
                    // on.
                    item.Tag = r;
                    listViewRecords.Items.Add(item);
                }
                // Selects the record holding selectMinute. With -1, no record with a non-negative
                // start matches, so the selection is cleared.
                SelectRecordAt(selectMinute);
            }
            listViewRecords.EndUpdate();
            // Reset so that a later rebuild does not reselect by the same minute.
            selectMinute = -1;
            showingRecords = false;
            // Painted after the list so that the picture and the strip show the new selection.
            ShowDiscPicture();
            panelSpeed.Invalidate();
        }

        private void change_to_driving_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedRecord(Shaping2.EventTypes.Driving);
        }

        private void change_to_work_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedRecord(Shaping2.EventTypes.Work);
        }

        private void change_to_availability_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedRecord(Shaping2.EventTypes.Availability);
        }

        private void change_to_rest_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeSelectedRecord(Shaping2.EventTypes.Rest);
        }

        private void insert_driving_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertAskedRecord(Shaping2.EventTypes.Driving);
        }

        private void insert_work_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InsertAskedRecord(Shaping2.EventTypes.Work);
        }

        private void insert_availability_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InsertAskedRecord(Shaping2.EventTypes.Availability);
        }

        private void insert_rest_ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            InsertAskedRecord(Shaping2.EventTypes.Rest);
        }

        private void delete_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Index -1 means no row is selected, or the row has no record.
            int index = SelectedRecordIndex();
            if (index >= 0) DeleteRecord(index);
        }

        private void deleteall_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscDATA != null) DeleteAllRecords();
        }

        private void merge_with_next_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = SelectedRecordIndex();
            // Merging with the next record needs one after the selected record.
            if (index >= 0 && index + 1 < actDiscDATA.records.Count) MergeRecord(index, true);
        }

        private void merge_with_prev_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = SelectedRecordIndex();
            // Merging with the previous record needs a selected index above 0.
            if (index > 0) MergeRecord(index, false);
        }

        private void modify_time_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = SelectedRecordIndex();
            if (index < 0) return;
            // The dialog opens with the record's current times; AskStartFinishTime replaces them
            // only on OK.
            int start = actDiscDATA.records[index].start, end = actDiscDATA.records[index].end;
            // The menu text, without its trailing dots, serves as the dialog's title.
            if (AskStartFinishTime(modify_time_ToolStripMenuItem.Text.TrimEnd('.'), ref start, ref end)) ModifyRecordTime(index, start, end);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            // The ferry or train period is the selected record's (the rest taken on board).
            int index = SelectedRecordIndex();
            // The ferry event spans the selected record's start to end and has no country.
            if (index >= 0) InsertSpecialEvent(DiscDATA.SpecialTypes.Ferry, actDiscDATA.records[index].start, actDiscDATA.records[index].end, "");
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the ferry event nearest the pressed minute, or else nearest the selected
            // record's start.
            DeleteSpecialEvent(DiscDATA.SpecialTypes.Ferry, EventMinute(true));
        }

        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // For a border crossing, the minute comes first, then the country; a cancelled country
            // dialog returns null and inserts nothing.
            int minute = EventMinute(true);
            if (minute < 0) return;
            string country = AskCountry();
            if (country == null) return;
            InsertSpecialEvent(DiscDATA.SpecialTypes.BorderCrossing, minute, minute, country);
            // After inserting, the country is shown briefly beside its marker on the disc, at
            // RADIUS_MARKER_MM.
            ShowCountry(country, ControlPoint(minute, RADIUS_MARKER_MM));
        }

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DeleteSpecialEvent(DiscDATA.SpecialTypes.BorderCrossing, EventMinute(true));
        }

        private void insertOutOfScopeBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Begin marks fall back to the selected record's start, and end marks to its end
            // (EventMinute(false)), when the disc was not pressed.
            InsertPointEvent(DiscDATA.SpecialTypes.OutOfScopeBegin, EventMinute(true));
        }

        private void deleteOutOfScopeBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSpecialEvent(DiscDATA.SpecialTypes.OutOfScopeBegin, EventMinute(true));
        }

        private void insertOutOfScopeEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertPointEvent(DiscDATA.SpecialTypes.OutOfScopeEnd, EventMinute(false));
        }

        private void deleteOutOfScopeEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSpecialEvent(DiscDATA.SpecialTypes.OutOfScopeEnd, EventMinute(false));
        }

        private void insertShiftBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertPointEvent(DiscDATA.SpecialTypes.ShiftBegin, EventMinute(true));
        }

        private void deleteShiftBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSpecialEvent(DiscDATA.SpecialTypes.ShiftBegin, EventMinute(true));
        }

        private void insertShiftEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertPointEvent(DiscDATA.SpecialTypes.ShiftEnd, EventMinute(false));
        }

        private void deleteShiftEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSpecialEvent(DiscDATA.SpecialTypes.ShiftEnd, EventMinute(false));
        }

        private void undo_last_state_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Undo restores the records pushed by the last ChangeRecords.
            if (actDiscDATA != null) UndoRecords();
        }

        private void load_original_state_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscDATA != null) LoadOriginalRecords();
        }

        private void contextMenuStripRecords_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no disc loaded, the menu does not open at all.
            if (actDiscDATA == null) {
                e.Cancel = true;
                return;
            }
            // Only a menu opened over the disc picture takes a pressed minute, from the last
            // mouse-down point. Opened over the list, menuMinute is -1, so EventMinute falls back
            // to the selected record. This must be set before EventMinute is called below.
            menuMinute = contextMenuStripRecords.SourceControl == pictureBoxDisk ? MinuteAtPoint(MouseDownX, MouseDownY) : -1;
            int index = SelectedRecordIndex();
            // With no selection, the cast -1 equals no activity, so every change item is enabled,
            // but their parent change_to item is disabled.
            Shaping2.EventTypes type = index >= 0 ? actDiscDATA.records[index].type : (Shaping2.EventTypes)(-1);
            change_to_ToolStripMenuItem.Enabled = index >= 0;
            change_to_driving_ToolStripMenuItem.Enabled = type != Shaping2.EventTypes.Driving;
            change_to_work_ToolStripMenuItem.Enabled = type != Shaping2.EventTypes.Work;
            change_to_availability_ToolStripMenuItem.Enabled = type != Shaping2.EventTypes.Availability;
            change_to_rest_ToolStripMenuItem1.Enabled = type != Shaping2.EventTypes.Rest;
            delete_ToolStripMenuItem.Enabled = index >= 0;
            deleteall_ToolStripMenuItem.Enabled = actDiscDATA.records.Count > 0;
            merge_with_next_ToolStripMenuItem.Enabled = index >= 0 && index + 1 < actDiscDATA.records.Count;
            merge_with_prev_ToolStripMenuItem.Enabled = index > 0;
            modify_time_ToolStripMenuItem.Enabled = index >= 0;
            insertferryToolStripMenuItem.Enabled = index >= 0;
            // The insert items for point events need a minute, either pressed or taken from the
            // selected record.
            bool point = EventMinute(true) >= 0;
            insertborderToolStripMenuItem.Enabled = point;
            insertOutOfScopeBeginToolStripMenuItem.Enabled = point;
            insertOutOfScopeEndToolStripMenuItem.Enabled = point;
            insertShiftBeginToolStripMenuItem.Enabled = point;
            insertShiftEndToolStripMenuItem.Enabled = point;
            // A delete item is enabled whenever any event of its type exists on the disc;
            // DeleteSpecialEvent then removes the one nearest the minute.
            deleteferryToolStripMenuItem.Enabled = point && HasSpecialEvent(DiscDATA.SpecialTypes.Ferry);
            deleteborderToolStripMenuItem.Enabled = point && HasSpecialEvent(DiscDATA.SpecialTypes.BorderCrossing);
            deleteOutOfScopeBeginToolStripMenuItem.Enabled = point && HasSpecialEvent(DiscDATA.SpecialTypes.OutOfScopeBegin);
            deleteOutOfScopeEndToolStripMenuItem.Enabled = point && HasSpecialEvent(DiscDATA.SpecialTypes.OutOfScopeEnd);
            deleteShiftBeginToolStripMenuItem.Enabled = point && HasSpecialEvent(DiscDATA.SpecialTypes.ShiftBegin);
            deleteShiftEndToolStripMenuItem.Enabled = point && HasSpecialEvent(DiscDATA.SpecialTypes.ShiftEnd);
            // Undo is offered only while the stack holds a saved state.
            undo_last_state_ToolStripMenuItem.Enabled = actDiscDATA.undo.Count > 0;
            // In scanner mode the records are not edited: only the marks of the disc stay in the menu.
            foreach (ToolStripItem item in new ToolStripItem[] { toolStripMenuItem20, toolStripMenuItem21, toolStripSeparator8, toolStripSeparator7, toolStripMenuItem3, toolStripSeparatorMark, toolStripSeparator10 }) {
                // These items are shown only outside SCANNERMODE.
                item.Visible = !SCANNERMODE;
            }
        }

        private void listViewRecords_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers keep the default drawing; only the cells are drawn here.
            e.DrawDefault = true;
        }

        private void listViewRecords_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Tag holds the record that ShowRecords set for the row.
            Shaping2.Record r = (Shaping2.Record)e.Item.Tag;
            // A selected row without focus gets ControlDark instead of Highlight, so the selection
            // stays visible; the Enter and Leave handlers invalidate the list so that this colour
            // follows the focus.
            Color back = e.Item.Selected ? (listViewRecords.Focused ? SystemColors.Highlight : SystemColors.ControlDark) : listViewRecords.BackColor;
            Color fore = e.Item.Selected ? SystemColors.HighlightText : listViewRecords.ForeColor;
            // Column 3 holds the activity text.
            if (e.ColumnIndex == 3) {
                // The mode shows its activity's colour, also in the selected row.
                back = EventColors[(int)r.type];
                fore = Color.White;
            }
            using (SolidBrush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, e.Bounds);
            using (SolidBrush brush = new SolidBrush(fore)) {
                // The text is inset 4 pixels from the cell's left edge.
                Rectangle bounds = new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height);
                // Activity text is aligned left; the times are centred.
                e.Graphics.DrawString(e.SubItem.Text, listViewRecords.Font, brush, bounds, e.ColumnIndex == 3 ? formatCenterLeft : formatCenterCenter);
            }
        }

        private void listViewRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during ShowRecords, which repaints once when it is done.
            if (showingRecords) return;
            ShowDiscPicture();
            panelSpeed.Invalidate();
        }

        private void listViewRecords_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu of a right click works on the record under the pointer.
            ListViewItem item = listViewRecords.GetItemAt(e.X, e.Y);
            // Selecting before the context menu opens lets contextMenuStripRecords_Opening work on
            // this row. A click on empty space keeps the current selection.
            if (item != null && !item.Selected) item.Selected = true;
        }

        private void listViewRecords_Enter(object sender, EventArgs e)
        {
            // The selected row changes colour with the focus.
            listViewRecords.Invalidate();
        }

        private void listViewRecords_Leave(object sender, EventArgs e)
        {
            // Redraws the selected row in its unfocused colour.
            listViewRecords.Invalidate();
        }

        private void pictureBoxDisk_MouseMove(object sender, MouseEventArgs e)
        {
            // The copy is worked on by timerMouseMove, so quick moves are followed without redrawing at
            // every step.
            mouseevent_sender = sender;
            mouseevent_args = e;
            // The disc is kept with the position, so the tick ignores moves made before another
            // disc was loaded.
            mouseevent_discdata = actDiscDATA;
            // Started only when not running, so one tick handles the latest position of all the
            // moves since the timer was started.
            if (!timerMouseMove.Enabled) timerMouseMove.Start();
        }

        private void pictureBoxDisk_MouseEnter(object sender, EventArgs e)
        {
            // The tick checks overPictureBox, so moves handled after the pointer has left are
            // ignored.
            overPictureBox = true;
        }

        private void pictureBoxDisk_MouseLeave(object sender, EventArgs e)
        {
            overPictureBox = false;
            // The time under the pointer is cleared when the pointer leaves.
            ShowClock("");
        }

        private void pictureBoxDisk_MouseDown_1(object sender, MouseEventArgs e)
        {
            // Kept for contextMenuStripRecords_Opening, which turns this point into menuMinute.
            MouseDownX = e.X;
            MouseDownY = e.Y;
            int minute = MinuteAtPoint(e.X, e.Y);
            // A press off the disc (-1) keeps the current selection.
            if (minute >= 0) SelectRecordAt(minute);
        }

        private void pictureBoxDisk_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (actDiscDATA == null || e.Button != MouseButtons.Left) return;
            // The window is reused, and created again if it was closed.
            if (formimage == null || formimage.IsDisposed) formimage = new FormImage();
            // A copy is passed because ShowDiscPicture disposes bitmapRecords on each repaint.
            formimage.SetImage(new Bitmap(bitmapRecords));
            formimage.Show(this);
            formimage.Activate();
        }

        private void timerMouseMove_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer runs again only when a new move starts it.
            timerMouseMove.Stop();
            // Nothing is shown after the pointer left, without a move, or when the disc changed
            // after the move.
            if (!overPictureBox || mouseevent_args == null || mouseevent_discdata == null || mouseevent_discdata != actDiscDATA) return;
            int minute = MinuteAtPoint(mouseevent_args.X, mouseevent_args.Y);
            ShowClock(minute < 0 ? "" : Clock(minute));
            // Near a border crossing its country is shown beside the pointer.
            foreach (DiscDATA.SpecialEvent ev in mouseevent_discdata.specialevents) {
                // Crossings within 10 minutes around the clock count; for example, a crossing at
                // 1435 and the pointer at minute 3 are 8 minutes apart.
                if (minute >= 0 && ev.type == DiscDATA.SpecialTypes.BorderCrossing && ClockDistance(ev.minute, minute) <= 10) {
                    // The label goes 16 pixels below and right of the pointer, in the coordinates
                    // of pictureBoxDisk's parent.
                    ShowCountry(ev.country, new Point(pictureBoxDisk.Left + mouseevent_args.X + 16, pictureBoxDisk.Top + mouseevent_args.Y + 16));
                }
            }
        }

        private void timerHideCountry_Tick(object sender, EventArgs e)
        {
            timerHideCountry.Stop();
            labelCountry.Visible = false;
        }

        private void panelSpeed_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The plot area leaves margins for the speed labels on both sides and for the hour
            // labels below.
            RectangleF plot = SpeedPlot();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The activities along the bottom, the selected record's period shaded above them.
            int index = SelectedRecordIndex();
            if (actDiscDATA != null) {
                foreach (Shaping2.Record r in actDiscDATA.records) {
                    // A 4-pixel bar in each activity's colour runs along the bottom of the plot.
                    using (SolidBrush brush = new SolidBrush(EventColors[(int)r.type])) g.FillRectangle(brush, SpeedX(plot, r.start), plot.Bottom - 4, SpeedX(plot, r.end) - SpeedX(plot, r.start), 4);
                }
                if (index >= 0) {
                    Shaping2.Record r = actDiscDATA.records[index];
                    // Alpha 60 shades the selected record's period lightly across the plot's full
                    // height.
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(60, EventColors[(int)r.type]))) g.FillRectangle(brush, SpeedX(plot, r.start), plot.Top, SpeedX(plot, r.end) - SpeedX(plot, r.start), plot.Height);
                }
            }
            using (Pen grid = new Pen(Color.FromArgb(120, Color.Gray))) {
                // A line marks each hour from 0 to 24, with a label under every second hour.
                for (int h = 0; h <= 24; h++) {
                    float x = SpeedX(plot, h * 60);
                    g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    if (h % 2 == 0) g.DrawString(h.ToString(), panelSpeed.Font, Brushes.Black, new RectangleF(x - 15, plot.Bottom, 30, panelSpeed.ClientSize.Height - plot.Bottom), formatCenterCenter);
                }
                // Lines every 25 up to SPEEDSCALE, with labels every 50 on both sides.
                for (int v = 0; v <= SPEEDSCALE; v += 25) {
                    float y = SpeedY(plot, v);
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    if (v % 50 == 0) {
                        g.DrawString(v.ToString(), panelSpeed.Font, Brushes.Black, new RectangleF(0, y - 8, plot.Left - 3, 16), formatCenterRight);
                        g.DrawString(v.ToString(), panelSpeed.Font, Brushes.Black, new RectangleF(plot.Right + 3, y - 8, panelSpeed.ClientSize.Width - plot.Right - 3, 16), formatCenterLeft);
                    }
                }
            }
            // Without speed data, a message replaces the curve.
            if (actDiscDATA == null || actDiscDATA.speed == null) {
                g.DrawString(RES.GetString(RES.INFO_NO_SPEED), panelSpeed.Font, Brushes.Gray, plot, formatCenterCenter);
            } else {
                // The curve, broken where the disc holds no speed.
                List<PointF> points = new List<PointF>();
                using (Pen pen = new Pen(Color.DarkBlue, 1.5f)) {
                    // The loop runs one step past the last minute so that the last run of points
                    // is drawn. A negative speed marks a minute without speed and breaks the
                    // curve; a run of a single point is not drawn.
                    for (int m = 0; m <= actDiscDATA.speed.Length; m++) {
                        if (m < actDiscDATA.speed.Length && actDiscDATA.speed[m] >= 0) {
                            // Each point lies at the middle of its minute; m = 10 is drawn at
                            // 10.5.
                            points.Add(new PointF(SpeedX(plot, m + 0.5f), SpeedY(plot, actDiscDATA.speed[m])));
                        } else {
                            if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                            points.Clear();
                        }
                    }
                }
            }
            // The maroon cursor marks the minute under the pointer; it is -1 when there is none.
            if (speedCursorMinute >= 0) g.DrawLine(Pens.Maroon, SpeedX(plot, speedCursorMinute), plot.Top, SpeedX(plot, speedCursorMinute), plot.Bottom);
        }

        private void panelSpeed_MouseMove(object sender, MouseEventArgs e)
        {
            int minute = SpeedMinute(e.X);
            // Repaints only when the pointer reaches another minute.
            if (minute == speedCursorMinute) return;
            speedCursorMinute = minute;
            string text = "";
            if (minute >= 0) {
                text = Clock(minute);
                // The speed is added to the time only for a minute that has a speed of 0 or more.
                if (actDiscDATA != null && actDiscDATA.speed != null && actDiscDATA.speed[minute] >= 0) text = string.Format(RES.GetString(RES.INFO_SPEED_AT), text, actDiscDATA.speed[minute]);
            }
            ShowClock(text);
            panelSpeed.Invalidate();
        }

        private void panelSpeed_MouseEnter(object sender, EventArgs e)
        {
            // No cursor until the first move inside the strip.
            speedCursorMinute = -1;
        }

        private void panelSpeed_MouseLeave(object sender, EventArgs e)
        {
            speedCursorMinute = -1;
            ShowClock("");
            panelSpeed.Invalidate();
        }

        private void panelSpeed_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int minute = SpeedMinute(e.X);
            // A double-click selects the record holding that minute; -1 off the plot leaves the
            // selection as it is.
            if (minute >= 0) SelectRecordAt(minute);
        }

        #region --- Records: rules of editing ---

        /// <summary>
        /// 24 times 60 minutes: the span of the disc and of the strip.
        /// </summary>
        private const int DAYMINUTES = 1440;
        /// <summary>
        /// Colours of the activities in the list, on the disc and on the speed strip, by
        /// Shaping2.EventTypes.
        /// </summary>
        private static readonly Color[] EventColors = { Color.ForestGreen, Color.RoyalBlue, Color.DarkOrange, Color.Red };
        /// <summary>
        /// After ShowRecords the record holding this minute is selected; -1 selects none.
        /// </summary>
        private int selectMinute = -1;
        /// <summary>
        /// True while ShowRecords rebuilds the list; selection events are ignored meanwhile.
        /// </summary>
        private bool showingRecords = false;
        /// <summary>
        /// The minute of the disc pressed when the records menu was opened on the disc, else -1.
        /// </summary>
        private int menuMinute = -1;

        private static Shaping2.Record NewRecord(int start, int end, Shaping2.EventTypes type)
        {
            Shaping2.Record r = new Shaping2.Record();
            r.start = start;
            r.end = end;
            r.type = type;
            return r;
        }

        /// <summary>
        /// Every change of the records: the state before goes on the undo stack, then the change
        /// is made, the records are tidied, and the disc is saved, shown and checked again.
        /// </summary>
        private void ChangeRecords(Action<List<Shaping2.Record>> change, int minute)
        {
            // The snapshot is taken before the change runs on the live list; UndoRecords pops it
            // back.
            actDiscDATA.undo.Push(DiscDATA.CopyRecords(actDiscDATA.records));
            change(actDiscDATA.records);
            // Tidied after every change, so a change may leave the list unsorted, overlapping at
            // the seams, or with empty periods.
            TidyRecords(actDiscDATA.records);
            // The record holding this minute is selected after the redisplay; -1 selects none.
            RecordsChanged(minute);
        }

        private void RecordsChanged(int minute)
        {
            // The edited disc is saved and then shown again.
            actDiscDATA.SaveToFile(false);
            // Set before ShowRecords, which reads it and resets it.
            selectMinute = minute;
            ShowRecords();
            StartAetrWorker();
        }

        /// <summary>
        /// Keeps the records in time order, without empty periods, and joins touching periods of
        /// one activity.
        /// </summary>
        private static void TidyRecords(List<Shaping2.Record> records)
        {
            // Periods of zero or negative length are dropped first, so they neither sort nor join.
            records.RemoveAll(r => r.end <= r.start);
            records.Sort((a, b) => a.start.CompareTo(b.start));
            // Walks backwards so that RemoveAt(i) shifts no unvisited record, and chains collapse:
            // rest 0-60, 60-120 and 120-180 become 60-180 at i = 2, then 0-180 at i = 1.
            for (int i = records.Count - 1; i > 0; i--) {
                // Only exactly touching periods of the same activity join; a gap or an overlap
                // keeps them apart.
                if (records[i - 1].end == records[i].start && records[i - 1].type == records[i].type) {
                    records[i - 1].end = records[i].end;
                    records.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Frees start..end, so that a period put there overlaps nothing: records inside it go,
        /// records reaching into it are cut, a record around it is split in two.
        /// </summary>
        private static void CutPeriod(List<Shaping2.Record> records, int start, int end)
        {
            // Walks backwards: removals shift no unvisited record, and pieces appended at the end
            // are not visited.
            for (int i = records.Count - 1; i >= 0; i--) {
                Shaping2.Record r = records[i];
                // Records wholly outside start..end stay as they are.
                if (r.end <= start || r.start >= end) continue;
                // A record around the period gets a tail piece from end; the head is then cut
                // below. For example, 60-300 cut at 120-180 gives 60-120 and 180-300.
                if (r.start < start && r.end > end) records.Add(NewRecord(end, r.end, r.type));
                // A record starting before the period ends at its start, one ending after it
                // starts at its end, and one wholly inside is removed.
                if (r.start < start) r.end = start;
                else if (r.end > end) r.start = end;
                else records.RemoveAt(i);
            }
        }

        private void ChangeRecordType(int index, Shaping2.EventTypes type)
        {
            // Selects the changed record by its start; touching neighbours of the new activity are
            // joined by TidyRecords.
            ChangeRecords(list => list[index].type = type, actDiscDATA.records[index].start);
        }

        private void InsertRecord(int start, int end, Shaping2.EventTypes type)
        {
            ChangeRecords(list => {
                // The period is freed, then filled; TidyRecords sorts the new record into place
                // and joins it with touching neighbours of the same activity.
                CutPeriod(list, start, end);
                list.Add(NewRecord(start, end, type));
            }, start);
        }

        private void DeleteRecord(int index)
        {
            // -1: nothing is selected after a deletion.
            ChangeRecords(list => list.RemoveAt(index), -1);
        }

        private void DeleteAllRecords()
        {
            ChangeRecords(list => list.Clear(), -1);
        }

        /// <summary>
        /// The record takes in its next (or previous) neighbour and the gap between them, and
        /// keeps its own activity.
        /// </summary>
        private void MergeRecord(int index, bool next)
        {
            // The kept record reaches the other's far end, covering any gap; for example, Work
            // 60-120 with the next record Rest 150-200 gives Work 60-200. Merged with the previous
            // record, it starts at that record's start, which is passed to select it.
            ChangeRecords(list => {
                int other = next ? index + 1 : index - 1;
                if (next) list[index].end = list[other].end;
                else list[index].start = list[other].start;
                list.RemoveAt(other);
            }, next ? actDiscDATA.records[index].start : actDiscDATA.records[index - 1].start);
        }

        /// <summary>
        /// The record moves to start..end; what it leaves stays empty, what it covers is cut.
        /// </summary>
        private void ModifyRecordTime(int index, int start, int end)
        {
            ChangeRecords(list => {
                // The type is read, and the old record removed, before CutPeriod, so the cut never
                // trims the record being moved.
                Shaping2.EventTypes type = list[index].type;
                list.RemoveAt(index);
                CutPeriod(list, start, end);
                list.Add(NewRecord(start, end, type));
            }, start);
        }

        private void UndoRecords()
        {
            if (actDiscDATA.undo.Count == 0) return;
            // Read before the records are replaced, so that the record with the same start is
            // selected again.
            int minute = SelectedMinute();
            // The stack's state replaces the list directly and is not pushed again, so an undo
            // cannot itself be undone.
            actDiscDATA.records = actDiscDATA.undo.Pop();
            // RecordsChanged, not ChangeRecords, so no new snapshot is taken.
            RecordsChanged(minute);
        }

        private void LoadOriginalRecords()
        {
            // Goes through ChangeRecords, so loading the original state can be undone.
            ChangeRecords(list => {
                list.Clear();
                list.AddRange(DiscDATA.CopyRecords(actDiscDATA.originalrecords));
            }, -1);
        }

        #endregion

        #region --- Records: menu helpers ---

        private static string Clock(int minute)
        {
            // Hours and minutes, two digits each: 525 gives "08:45" and 1440 gives "24:00".
            return (minute / 60).ToString("00") + ":" + (minute % 60).ToString("00");
        }

        private string EventText(Shaping2.EventTypes type)
        {
            switch (type) {
                case Shaping2.EventTypes.Driving: return StrEventDRIVING;
                case Shaping2.EventTypes.Work: return StrEventWORK;
                case Shaping2.EventTypes.Availability: return StrEventAVAILABILITY;
                // Any type besides the three above is shown as rest.
                default: return StrEventREST;
            }
        }

        private int SelectedRecordIndex()
        {
            if (actDiscDATA == null || listViewRecords.SelectedIndices.Count == 0) return -1;
            int index = listViewRecords.SelectedIndices[0];
            // A row without a matching record counts as no selection.
            return index < actDiscDATA.records.Count ? index : -1;
        }

        /// <summary>
        /// The start of the selected record, -1 when none is selected.
        /// </summary>
        private int SelectedMinute()
        {
            int index = SelectedRecordIndex();
            return index >= 0 ? actDiscDATA.records[index].start : -1;
        }

        /// <summary>
        /// labelClock shows the time (and speed) under the pointer, and is hidden without one.
        /// </summary>
        private void ShowClock(string text)
        {
            labelClock.Text = text;
            // The label is hidden whenever the text is empty.
            labelClock.Visible = text != "";
        }

        private void SelectRecordAt(int minute)
        {
            if (actDiscDATA == null) return;
            // Periods are half-open: with records 0-60 and 60-120, minute 60 belongs to the
            // second.
            int index = actDiscDATA.records.FindIndex(r => r.start <= minute && minute < r.end);
            if (index >= 0) {
                listViewRecords.Items[index].Selected = true;
                listViewRecords.Items[index].EnsureVisible();
            } else {
                // A minute in a gap, or -1, clears the selection.
                listViewRecords.SelectedItems.Clear();
            }
        }

        private void ChangeSelectedRecord(Shaping2.EventTypes type)
        {
            int index = SelectedRecordIndex();
            if (index >= 0) ChangeRecordType(index, type);
        }

        /// <summary>
        /// The period asked starts at the pressed point of the disc (or at the selected record)
        /// and runs to the next start or end of a record.
        /// </summary>
        private void InsertAskedRecord(Shaping2.EventTypes type)
        {
            if (actDiscDATA == null) return;
            // The start is the event minute, or 0 without one; the end is the nearest record
            // boundary after it, or 1440. For example, start 300 with records 240-330 and 400-500
            // gives 300-330.
            int start = Math.Max(0, EventMinute(true)), end = DAYMINUTES;
            foreach (Shaping2.Record r in actDiscDATA.records) {
                if (r.start > start && r.start < end) end = r.start;
                if (r.end > start && r.end < end) end = r.end;
            }
            // The user may change both times; InsertRecord cuts whatever the new period covers.
            if (AskStartFinishTime(insert_ToolStripMenuItem.Text + ": " + EventText(type), ref start, ref end)) InsertRecord(start, end, type);
        }

        private bool AskStartFinishTime(string title, ref int start, ref int end)
        {
            // The dialog is kept in formstartfinistime and disposed once its result is read.
            formstartfinistime = new FormStartFinishTime(title, start, end);
            bool ok = formstartfinistime.ShowDialog(this) == DialogResult.OK;
            if (ok) {
                // Start and end are written back only on OK; on cancel the caller's values stay.
                start = formstartfinistime.start;
                end = formstartfinistime.end;
            }
            formstartfinistime.Dispose();
            return ok;
        }

        #endregion

        #region --- Special events ---

        /// <summary>
        /// Where a special event of the menu goes: at the pressed point of the disc, else at the
        /// begin (or end) of the selected record; -1 when neither is given.
        /// </summary>
        private int EventMinute(bool begin)
        {
            // A minute pressed on the disc takes precedence over the selected record.
            if (menuMinute >= 0) return menuMinute;
            int index = SelectedRecordIndex();
            if (index < 0) return -1;
            return begin ? actDiscDATA.records[index].start : actDiscDATA.records[index].end;
        }

        private static int ClockDistance(int a, int b)
        {
            // The distance goes around the day: a = 10 and b = 1430 give |a - b| = 1420, so the
            // result is min(1420, 20) = 20.
            int d = Math.Abs(a - b) % DAYMINUTES;
            return Math.Min(d, DAYMINUTES - d);
        }

        private bool HasSpecialEvent(DiscDATA.SpecialTypes type)
        {
            return actDiscDATA.specialevents.Exists(ev => ev.type == type);
        }

        private void InsertPointEvent(DiscDATA.SpecialTypes type, int minute)
        {
            // A point event starts and ends at the same minute, and has no country.
            if (minute >= 0) InsertSpecialEvent(type, minute, minute, "");
        }

        /// <summary>
        /// An event of a type takes the place of one of the same type at the same minute.
        /// </summary>
        private void InsertSpecialEvent(DiscDATA.SpecialTypes type, int minute, int end, string country)
        {
            // Any event of the same type at the same minute is removed first, so a second insert
            // there replaces it.
            actDiscDATA.specialevents.RemoveAll(ev => ev.type == type && ev.minute == minute);
            DiscDATA.SpecialEvent special = new DiscDATA.SpecialEvent();
            special.type = type;
            special.minute = minute;
            special.end = end;
            special.country = country;
            actDiscDATA.specialevents.Add(special);
            // Kept in time order by minute.
            actDiscDATA.specialevents.Sort((a, b) => a.minute.CompareTo(b.minute));
            // The change is saved and shown through RecordsChanged, keeping the selected record,
            // but no undo snapshot is pushed.
            RecordsChanged(SelectedMinute());
        }

        /// <summary>
        /// Deletes the event of the type nearest to minute (a ferry period holding it is nearest).
        /// </summary>
        private void DeleteSpecialEvent(DiscDATA.SpecialTypes type, int minute)
        {
            if (actDiscDATA == null || minute < 0) return;
            DiscDATA.SpecialEvent nearest = null;
            int distance = int.MaxValue;
            foreach (DiscDATA.SpecialEvent ev in actDiscDATA.specialevents) {
                // A minute inside an event's span counts as distance 0; otherwise the nearer of
                // its two ends counts, around the clock. A ferry event at 600-720 with minute 650
                // gives 0.
                int d = ev.minute <= minute && minute <= ev.end ? 0 : Math.Min(ClockDistance(ev.minute, minute), ClockDistance(ev.end, minute));
                // Strict < keeps the first event on a tie; since the list is sorted, that is the
                // earlier one.
                if (ev.type == type && d < distance) {
                    nearest = ev;
                    distance = d;
                }
            }
            // Without an event of the type, nothing changes and nothing is saved.
            if (nearest == null) return;
            actDiscDATA.specialevents.Remove(nearest);
            RecordsChanged(SelectedMinute());
        }

        private string AskCountry()
        {
            // The dialog is built in code; using disposes it and its controls.
            using (Form form = new Form()) {
                form.Text = toolStripMenuItemBorderCrossing.Text;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(250, 80);
                Label label = new Label();
                label.Text = RES.GetString(RES.BORDER_COUNTRY);
                label.Location = new Point(12, 15);
                label.AutoSize = true;
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Location = new Point(120, 12);
                combo.Width = 118;
                COUNTRY.FillComboBox(combo);
                Button ok = new Button();
                ok.Text = RES.GetString(RES.BUTTON_OK);
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(82, 45);
                // OK stays disabled until a country is picked.
                ok.Enabled = false;
                Button cancel = new Button();
                cancel.Text = RES.GetString(RES.BUTTON_CANCEL);
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Location = new Point(163, 45);
                combo.SelectedIndexChanged += delegate { ok.Enabled = combo.Text != ""; };
                form.Controls.AddRange(new Control[] { label, combo, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Returns the chosen country text, or null on cancel.
                return form.ShowDialog(this) == DialogResult.OK ? combo.Text : null;
            }
        }

        /// <summary>
        /// Shows a border crossing's country at location of panelImage, until timerHideCountry
        /// hides it.
        /// </summary>
        private void ShowCountry(string country, Point location)
        {
            labelCountry.Text = country;
            labelCountry.Location = location;
            labelCountry.Visible = true;
            labelCountry.BringToFront();
            // Stopped and started again so that the full interval counts from this call.
            timerHideCountry.Stop();
            timerHideCountry.Start();
        }

        #endregion

        #region --- Disc picture ---

        /// <summary>
        /// The chart as the disc picture shows it: centred, upright (24:00 at the top), the time
        /// running clockwise; the picture's half width is DISC_HALF_MM. The records are painted
        /// on the levels the activity stylus writes them at (Shaping2.R_LEVEL), the
        /// special events at RADIUS_MARKER_MM, all in mm from the centre.
        /// </summary>
        private const float DISC_HALF_MM = 62.5f;
        /// <summary>
        /// The radius of the special-event marks and of the ferry arcs, in mm.
        /// </summary>
        private const float RADIUS_MARKER_MM = 37.0f;
        /// <summary>
        /// Colours of the special events by DiscDATA.SpecialTypes, those of their menu items.
        /// </summary>
        private static readonly Color[] SpecialColors = { Color.LawnGreen, Color.Gold, Color.Aqua, Color.Aqua, Color.Magenta, Color.Magenta };
        /// <summary>
        /// The disc picture with the records painted, shown by pictureBoxDisk.
        /// </summary>
        private Bitmap bitmapRecords;

        private void ShowDiscPicture()
        {
            // The old bitmap is disposed only after the PictureBox holds the new one, so it never
            // shows a disposed image.
            Bitmap old = bitmapRecords;
            bitmapRecords = actDiscDATA == null ? null : PaintRecords(actDiscDATA, SelectedRecordIndex());
            pictureBoxDisk.Image = bitmapRecords;
            if (old != null) old.Dispose();
            // An open image window gets a copy of the new picture, as bitmapRecords is disposed on
            // the next repaint.
            if (formimage != null && !formimage.IsDisposed && formimage.Visible && bitmapRecords != null) formimage.SetImage(new Bitmap(bitmapRecords));
        }

        private static RectangleF Circle(float cx, float cy, float radius)
        {
            // The square that bounds a circle, as DrawArc and FillPie take it.
            return new RectangleF(cx - radius, cy - radius, 2 * radius, 2 * radius);
        }

        private static PointF ClockPoint(float cx, float cy, float minute, float radius)
        {
            // 1440 minutes make 2π, so angle = minute·π/720. Sine for x and minus cosine for y put
            // 0 at the top, running clockwise; minute 360 lands at the right, at (cx + r, cy).
            double a = minute * Math.PI / 720;
            return new PointF(cx + (float)(radius * Math.Sin(a)), cy - (float)(radius * Math.Cos(a)));
        }

        /// <summary>
        /// A copy of the disc's picture with its records painted as arcs, one colour an
        /// activity, the selected record's period shaded, and the special events marked.
        /// </summary>
        private Bitmap PaintRecords(DiscDATA discdata, int selected)
        {
            // Paints on a copy of the disc's image, or on a blank 800 by 800 white bitmap.
            Bitmap bitmap = discdata.image != null ? new Bitmap(discdata.image) : new Bitmap(800, 800);
            using (Graphics g = Graphics.FromImage(bitmap)) {
                if (discdata.image == null) g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // mm is pixels per millimetre, so that the shorter half side is DISC_HALF_MM; 800
                // pixels give cx = 400 and mm = 6.4.
                float cx = bitmap.Width / 2f, cy = bitmap.Height / 2f, mm = Math.Min(cx, cy) / DISC_HALF_MM;
                if (selected >= 0 && selected < discdata.records.Count) {
                    Shaping2.Record r = discdata.records[selected];
                    // GDI+ angles are degrees clockwise from the right: minute/4 turns 1440
                    // minutes into 360 degrees, and -90 moves 0 to the top. The shaded pie stays 1
                    // mm inside the picture's edge.
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(80, Color.Yellow))) g.FillPie(brush, Rectangle.Round(Circle(cx, cy, (DISC_HALF_MM - 1) * mm)), r.start / 4f - 90, (r.end - r.start) / 4f);
                }
                foreach (Shaping2.Record r in discdata.records) {
                    // The start angle and type are kept in the fields event_angle_start and
                    // event_type, then used for this arc.
                    event_angle_start = r.start / 4.0;
                    event_type = r.type;
                    // Driving is drawn 2 mm wide, other activities 1 mm, all at alpha 160.
                    using (Pen pen = new Pen(Color.FromArgb(160, EventColors[(int)event_type]), (event_type == Shaping2.EventTypes.Driving ? 2f : 1f) * mm)) {
                        // Each activity is drawn at its own radius, taken from Shaping2.R_LEVEL by
                        // its type.
                        g.DrawArc(pen, Circle(cx, cy, (float)Shaping2.R_LEVEL[(int)event_type] * mm), (float)event_angle_start - 90, (r.end - r.start) / 4f);
                    }
                }
                // Labels are 3 mm high, so they scale with the picture.
                using (Font font = new Font(FontFamily.GenericSansSerif, 3 * mm, GraphicsUnit.Pixel)) {
                    foreach (DiscDATA.SpecialEvent ev in discdata.specialevents) {
                        using (Pen pen = new Pen(SpecialColors[(int)ev.type], 1.2f * mm))
                        using (SolidBrush brush = new SolidBrush(SpecialColors[(int)ev.type])) {
                            PointF outer = ClockPoint(cx, cy, ev.minute, RADIUS_MARKER_MM * mm);
                            if (ev.type == DiscDATA.SpecialTypes.Ferry) {
                                // A ferry is an arc at the marker radius, at least one minute
                                // long, so that a zero-length period still shows.
                                g.DrawArc(pen, Circle(cx, cy, RADIUS_MARKER_MM * mm), ev.minute / 4f - 90, Math.Max(1, ev.end - ev.minute) / 4f);
                                continue;
                            }
                            // Other events get a radial line from 29.5 mm out to the marker
                            // radius.
                            g.DrawLine(pen, ClockPoint(cx, cy, ev.minute, 29.5f * mm), outer);
                            // A begin is marked with a dot, an end with a ring.
                            if (ev.type == DiscDATA.SpecialTypes.OutOfScopeBegin || ev.type == DiscDATA.SpecialTypes.ShiftBegin) g.FillEllipse(brush, Circle(outer.X, outer.Y, 1.2f * mm));
                            if (ev.type == DiscDATA.SpecialTypes.OutOfScopeEnd || ev.type == DiscDATA.SpecialTypes.ShiftEnd) g.DrawEllipse(pen, Circle(outer.X, outer.Y, 1.2f * mm));
                            // The country name is centred 3 mm outside the marker.
                            if (ev.type == DiscDATA.SpecialTypes.BorderCrossing) g.DrawString(ev.country, font, Brushes.Red, ClockPoint(cx, cy, ev.minute, (RADIUS_MARKER_MM + 3) * mm), formatCenterCenter);
                        }
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The minute of the disc's clock under the point x, y of pictureBoxDisk, or -1 off the disc.
        /// </summary>
        private int MinuteAtPoint(int x, int y)
        {
            Image image = pictureBoxDisk.Image;
            // Only the front as painted has the disc's times; a back side shown has none.
            if (image == null || image != bitmapRecords || x < 0 || y < 0) return -1;
            // p is in the image's pixels, as the checks below against half the image's width and
            // height require.
            PointF p = ImagePoint(x, y);
            double cx = image.Width / 2.0, cy = image.Height / 2.0;
            // Points outside the circle inscribed in the image are off the disc.
            if (Math.Sqrt((p.X - cx) * (p.X - cx) + (p.Y - cy) * (p.Y - cy)) > Math.Min(cx, cy)) return -1;
            return Shaping2.MinuteAt(p.X, p.Y, cx, cy, 0);
        }

        /// <summary>
        /// The point of panelImage over the disc at minute, radius mm from the centre.
        /// </summary>
        private Point ControlPoint(int minute, float radius)
        {
            Image image = pictureBoxDisk.Image;
            // Without an image, the picture box's own location is used.
            if (image == null) return pictureBoxDisk.Location;
            Size client = pictureBoxDisk.ClientSize;
            // The image's scale in the client area, fitting both sides; the image's centre is
            // taken as the client's centre.
            float scale = Math.Min((float)client.Width / image.Width, (float)client.Height / image.Height);
            // mm turns into image pixels (half the shorter side per DISC_HALF_MM), then into
            // client pixels by scale.
            PointF p = ClockPoint(client.Width / 2f, client.Height / 2f, minute, radius * Math.Min(image.Width, image.Height) / 2f * scale / DISC_HALF_MM);
            // Offset by the picture box's position, in its parent's coordinates.
            return new Point(pictureBoxDisk.Left + (int)p.X, pictureBoxDisk.Top + (int)p.Y);
        }

        #endregion

        #region --- Speed strip ---

        /// <summary>
        /// The top of the speed scale, km/h (that of the chart).
        /// </summary>
        private const int SPEEDSCALE = Shaping2.SPEED_MAX;
        /// <summary>
        /// The minute under the pointer on the strip, -1 when there is none.
        /// </summary>
        private int speedCursorMinute = -1;

        private RectangleF SpeedPlot()
        {
            // 30-pixel margins left and right for the speed labels, 4 at the top and 16 below for
            // the hours; Max(1, ...) keeps a tiny panel from giving a zero or negative size.
            return new RectangleF(30, 4, Math.Max(1, panelSpeed.ClientSize.Width - 60), Math.Max(1, panelSpeed.ClientSize.Height - 20));
        }

        private static float SpeedX(RectangleF plot, float minute)
        {
            // Minutes scale linearly across the plot: at a width of 1440, one minute is one pixel.
            return plot.Left + minute * plot.Width / DAYMINUTES;
        }

        private static float SpeedY(RectangleF plot, int speed)
        {
            // Speeds above SPEEDSCALE are clamped to the top of the plot.
            return plot.Bottom - Math.Min(speed, SPEEDSCALE) * plot.Height / SPEEDSCALE;
        }

        private int SpeedMinute(int x)
        {
            RectangleF plot = SpeedPlot();
            // The inverse of SpeedX, using Floor so that any x left of the plot gives a negative
            // minute; an x at or past the right edge gives 1440 or more, and both return -1.
            int minute = (int)Math.Floor((x - plot.Left) * DAYMINUTES / plot.Width);
            return minute >= 0 && minute < DAYMINUTES ? minute : -1;
        }

        #endregion
    }
}
