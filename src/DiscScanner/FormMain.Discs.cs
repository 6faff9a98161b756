using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using myshared;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The disc whose thumbnail the disc menu was opened on.
        /// </summary>
        private DiscINFO contextDiscINFO;
        private static int DiscFolderCounter = 0;

        #region --- Disc list ---

        /// <summary>
        /// Lists the discs kept in the discs folder, oldest first; postponed discs only while
        /// they are to be shown.
        /// </summary>
        private void LoadDiscs()
        {
            foreach (DiscINFO discinfo in listDiscINFO.ToArray()) RemoveDiscINFO(discinfo);
            string[] folders = Directory.GetDirectories(PathAPPDISCS);
            Array.Sort(folders, StringComparer.Ordinal);
            foreach (string folder in folders) {
                string path = PathAPPDISCS + Path.GetFileName(folder.TrimEnd('/', '\\')) + "\\";
                if (!File.Exists(path + DiscDATA.FileDATA)) continue;
                try {
                    DiscDATA discdata = DiscDATA.LoadFromFile(path, false);
                    if (discdata.postponed && !SHOWPOSTPONED) continue;
                    discdata.LoadImage();
                    SetParent(NewDiscINFO(discdata));
                    discdata.image.Dispose();
                } catch (Exception ex) {
                    RawLog("Disc not read: " + path + " " + ex.Message);
                }
            }
            RepaintDisks();
        }

        /// <summary>
        /// A thumbnail row for a disc, showing its date, driver, postponed and two-sided state.
        /// </summary>
        private DiscINFO NewDiscINFO(DiscDATA discdata)
        {
            Bitmap thumbnail = new Bitmap(106, 106);
            using (Graphics g = Graphics.FromImage(thumbnail)) {
                g.Clear(Color.White);
                if (discdata.image != null) g.DrawImage(discdata.image, 0, 0, 106, 106);
            }
            DiscINFO discinfo = new DiscINFO(discdata.SavingPath, discdata.ImageId, discdata.Scanned, thumbnail, OnMouseDownPicture, null, contextMenuStripDisk, OnMouseDownLabel);
            // Mono leaves the border out of an auto-sized label's size unless it renders text the
            // compatible way; the two-sided disc's number would not fit in its box otherwise.
            discinfo.label_number.UseCompatibleTextRendering = true;
            thumbnail.Dispose();
            ShowDiscInfo(discinfo, discdata);
            return discinfo;
        }

        private void ShowDiscInfo(DiscINFO discinfo, DiscDATA discdata)
        {
            discinfo.SetInfo1(discdata.startdate);
            discinfo.SetInfo2(discdata.drivername);
            discinfo.SetPostponed(discdata.postponed);
            discinfo.SetDuplex(discdata.duplex);
        }

        /// <summary>
        /// SetControlParent target: the row joins the list and the disc column.
        /// </summary>
        private void SetParent(DiscINFO discinfo)
        {
            listDiscINFO.Add(discinfo);
            discinfo.SetParent(panelCharts);
        }

        /// <summary>
        /// RepaintDisksCallback target: places and numbers the rows in list order.
        /// </summary>
        private void RepaintDisks()
        {
            for (int i = 0; i < listDiscINFO.Count; i++) {
                DiscINFO discinfo = (DiscINFO)listDiscINFO[i];
                discinfo.SetPos(i, panelCharts.AutoScrollPosition.Y);
                discinfo.SetNumber(i + 1);
                // Raised again after the move and the numbering: under Mono the overlays are otherwise
                // drawn beneath the picture, and an auto-sized label without text cannot be raised.
                discinfo.SetParent(panelCharts);
                discinfo.picturebox.BackColor = discinfo == actDiscINFO ? Color.RoyalBlue : SystemColors.Control;
            }
        }

        /// <summary>
        /// The folder for a new disc: named by the time it was made, so the list keeps that order.
        /// </summary>
        private string NewDiscFolder()
        {
            return PathAPPDISCS + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Interlocked.Increment(ref DiscFolderCounter).ToString("D4") + "\\";
        }

        /// <summary>
        /// The disc's row leaves the list; when it is the current disc, no disc is current after.
        /// </summary>
        private void RemoveDiscINFO(DiscINFO discinfo)
        {
            if (discinfo == actDiscINFO) {
                if (actDiscDATA != null && actDiscDATA.image != null) actDiscDATA.image.Dispose();
                actDiscINFO = null;
                actDiscDATA = null;
                DisablePANELS();
            }
            listDiscINFO.Remove(discinfo);
            discinfo.Dispose();
        }

        private DiscINFO FindDiscINFO(object control)
        {
            foreach (DiscINFO discinfo in listDiscINFO.ToArray()) {
                if (discinfo.picturebox == control || discinfo.label_info1 == control || discinfo.label_info2 == control || discinfo.label_number == control || discinfo.label_upload == control) return discinfo;
            }
            return null;
        }

        #endregion

        #region --- Selection ---

        private void OnMouseDownPicture(object sender, MouseEventArgs e)
        {
            DiscINFO discinfo = FindDiscINFO(sender);
            if (discinfo != null && discinfo != actDiscINFO) SelectDisc(discinfo);
        }

        /// <summary>
        /// A press on the upload label selects the disc and tells why its upload failed.
        /// </summary>
        private void OnMouseDownLabel(object sender, MouseEventArgs e)
        {
            DiscINFO discinfo = FindDiscINFO(sender);
            if (discinfo == null) return;
            if (discinfo != actDiscINFO) SelectDisc(discinfo);
            if (discinfo.exceptioninfo != "") MessageBox.Show(discinfo.exceptioninfo, APPHEADER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The current disc is saved, then the chosen one is read and shown.
        /// </summary>
        private void SelectDisc(DiscINFO discinfo)
        {
            if (actDiscDATA != null) {
                actDiscDATA.SaveToFile(false);
                if (actDiscDATA.image != null) actDiscDATA.image.Dispose();
            }
            actDiscDATA = null;
            actDiscINFO = null;
            try {
                EnablePANELS(discinfo);
            } catch (Exception ex) {
                RawLog("Disc not read: " + discinfo.SavingPath + " " + ex.Message);
                actDiscINFO = null;
                actDiscDATA = null;
                DisablePANELS();
            }
            RepaintDisks();
        }

        /// <summary>
        /// EnablePANELSCallback target: the disc becomes the current one and its data is shown.
        /// </summary>
        private void EnablePANELS(DiscINFO discinfo)
        {
            DiscDATA discdata = DiscDATA.LoadFromFile(discinfo.SavingPath, true);
            actDiscINFO = discinfo;
            actDiscDATA = discdata;
            // The orientation marks belong to the disc they were set on.
            PosX00 = PosY00 = PosX06 = PosY06 = PosX12 = PosY12 = -1;
            labelSavingPath.Text = discdata.SavingPath;
            ShowDiscDATA();
            ShowRecords();
            panelData.Enabled = true;
            StartAetrWorker();
        }

        #endregion

        #region --- Interpreter ---

        private void toolStripMenuItemLoadFromFile_Click(object sender, EventArgs e)
        {
            if (openFileDialogBmp.ShowDialog(this) != DialogResult.OK) return;
            foreach (string file in openFileDialogBmp.FileNames) {
                listInterpreterParams.Add(new ParamsINTERPRETER(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), file, false, true));
            }
            StartINTERPRETER();
        }

        /// <summary>
        /// Starts interpreter threads for the waiting inputs, at most THREADLIMIT at once.
        /// </summary>
        private void StartINTERPRETER()
        {
            while (RunningInterpreterCount < THREADLIMIT && listInterpreterParams.Count > 0) {
                ParamsINTERPRETER param = (ParamsINTERPRETER)listInterpreterParams[0];
                listInterpreterParams.RemoveAt(0);
                RunningInterpreterCount++;
                Thread thread = new Thread(InterpreterWorkerThread);
                thread.IsBackground = true;
                SetCultureForThread(thread, CULTURENAME);
                thread.Start(param);
            }
        }

        private void InterpreterWorkerThread(object o)
        {
            ParamsINTERPRETER param = (ParamsINTERPRETER)o;
            int idThread = Thread.CurrentThread.ManagedThreadId;
            string source = param.bmpfile != "" ? Path.GetFileName(param.bmpfile.Replace('\\', '/')) : param.image_id != "" ? param.image_id : Path.GetFileName(param.oribmpfile.Replace('\\', '/'));
            bool result = true;
            string message = "";
            try {
                Invoke(new SetStatusCallback(SetStatus), string.Format(RES.GetString(RES.INFO_INTERPRETING), source), idThread);
                Bitmap page = param.bitmap ?? PicTools2.LoadBitmap(param.bmpfile);
                int unoriented;
                List<DiscDATA> discs = InterpretPage(param, page, out unoriented);
                if (discs.Count == 0) {
                    result = false;
                    message = source + ": " + RES.GetString(RES.WARNING_NO_DISC);
                } else if (unoriented > 0) {
                    result = false;
                    message = source + ": " + string.Format(RES.GetString(RES.WARNING_NOT_ORIENTED), unoriented);
                }
                foreach (DiscDATA discdata in discs) {
                    discdata.SaveToFile(true);
                    DiscINFO discinfo = (DiscINFO)Invoke(new Func<DiscDATA, DiscINFO>(NewDiscINFO), discdata);
                    discdata.image.Dispose();
                    Invoke(new SetControlParent(SetParent), discinfo);
                }
                // A page given as a bitmap (a raw disc) is handed over to this run, as a file's is.
                page.Dispose();
            } catch (Exception ex) {
                result = false;
                message = source + ": " + ex.Message;
                RawLog("Interpreter: " + source + " " + ex);
            }
            try {
                Invoke(new SetStatusCallback(SetStatus), "", idThread);
                Invoke(new RepaintDisksCallback(RepaintDisks));
                BeginInvoke(new EndINTERPRETERCallback(EndINTERPRETER), result, message, false);
            } catch (ObjectDisposedException) {
            } catch (InvalidOperationException) {
            }
        }

        /// <summary>
        /// Reads the discs off one input. Each disc found gets its own folder; a two-sided input
        /// gives each its back side. unoriented counts the discs whose 24:00 mark was not found:
        /// they are read as if upright.
        /// </summary>
        private List<DiscDATA> InterpretPage(ParamsINTERPRETER param, Bitmap page, out int unoriented)
        {
            List<DiscDATA> discs = new List<DiscDATA>();
            unoriented = 0;
            foreach (Shaping2.Disc disc in NewShaping2().FindDiscs(page, param.resize, param.duplex)) {
                if (!disc.oriented) unoriented++;
                DiscDATA discdata = new DiscDATA();
                discdata.SavingPath = NewDiscFolder();
                discdata.Scanned = param.scanned;
                discdata.ImageId = param.image_id;
                discdata.xml = param.xml;
                discdata.duplex = param.duplex;
                discdata.image = disc.image;
                SetReading(discdata, disc);
                if (disc.back != null) {
                    Directory.CreateDirectory(discdata.SavingPath);
                    PicTools2.SaveBitmap(disc.back, discdata.SavingPath + DiscDATA.FileBACKSIDE, System.Drawing.Imaging.ImageFormat.Png);
                    disc.back.Dispose();
                }
                discs.Add(discdata);
            }
            return discs;
        }

        /// <summary>
        /// EndINTERPRETERCallback target: one run has ended; a failure is listed among the
        /// interpreter warnings unless silent, and the next waiting input is started.
        /// </summary>
        private void EndINTERPRETER(bool result, string message, bool silent)
        {
            RunningInterpreterCount--;
            if (!result && !silent) {
                if (formwarning_interpreter == null || formwarning_interpreter.IsDisposed) formwarning_interpreter = new FormWarning(RES.GetString(RES.WARNING_TITLE_INTERPRETER));
                formwarning_interpreter.AddWarning(message);
            }
            StartINTERPRETER();
        }

        /// <summary>
        /// SetStatusCallback target: each thread has one status text; the status bar shows them
        /// all, and an empty text removes the thread's.
        /// </summary>
        private void SetStatus(string sStatus, int idThread)
        {
            for (int i = listItemStatus.Count - 1; i >= 0; i--) {
                if (((ItemStatus)listItemStatus[i]).idThread == idThread) listItemStatus.RemoveAt(i);
            }
            if (sStatus != "") listItemStatus.Add(new ItemStatus(sStatus, idThread));
            List<string> texts = new List<string>();
            foreach (ItemStatus item in listItemStatus) texts.Add(item.sStatus);
            toolStripStatusLabel.Text = string.Join("; ", texts.ToArray());
        }

        #endregion

        #region --- Delete, postpone, duplicate ---

        /// <summary>
        /// DeleteDiskCallback target: the disc's row and folder go.
        /// </summary>
        private void DeleteDisk(DiscINFO discinfo)
        {
            RemoveDiscINFO(discinfo);
            try {
                if (Directory.Exists(discinfo.SavingPath)) Directory.Delete(discinfo.SavingPath, true);
            } catch (IOException ex) {
                RawLog("Disc folder not deleted: " + discinfo.SavingPath + " " + ex.Message);
            }
            RepaintDisks();
        }

        private void toolStripMenuItemDeleteSelected_Click(object sender, EventArgs e)
        {
            if (actDiscINFO == null) return;
            if (MessageBox.Show(RES.GetString(RES.QUESTION_DELETE_DISC), APPHEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            if (DeleteRawDisc(actDiscINFO)) DeleteDisk(actDiscINFO);
        }

        private void toolStripMenuItemDeleteAll_Click(object sender, EventArgs e)
        {
            if (listDiscINFO.Count == 0) return;
            if (MessageBox.Show(RES.GetString(RES.QUESTION_DELETE_ALL), APPHEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            foreach (DiscINFO discinfo in listDiscINFO.ToArray()) {
                if (!discinfo.uploading && DeleteRawDisc(discinfo)) DeleteDisk(discinfo);
            }
        }

        private void toolStripMenuItemDeleteChart1_Click(object sender, EventArgs e)
        {
            if (contextDiscINFO == null) return;
            if (MessageBox.Show(RES.GetString(RES.QUESTION_DELETE_DISC), APPHEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            if (DeleteRawDisc(contextDiscINFO)) DeleteDisk(contextDiscINFO);
        }

        /// <summary>
        /// The disc menu works on the disc it was opened on; that disc becomes the current one.
        /// </summary>
        private void contextMenuStripDisk_Opening(object sender, CancelEventArgs e)
        {
            contextDiscINFO = FindDiscINFO(contextMenuStripDisk.SourceControl);
            if (contextDiscINFO == null || contextDiscINFO.uploading) {
                e.Cancel = true;
                return;
            }
            if (contextDiscINFO != actDiscINFO) SelectDisc(contextDiscINFO);
            if (actDiscDATA == null) {
                e.Cancel = true;
                return;
            }
            toolStripMenuItem18.Enabled = !actDiscDATA.postponed;
            toolStripMenuItem19.Enabled = actDiscDATA.postponed;
            toolStripMenuItemSendBackChart1.Enabled = actDiscDATA.ImageId != "";
            deleteBackSideToolStripMenuItem.Enabled = actDiscDATA.duplex;
            backSideToolStripMenuItem.Enabled = actDiscDATA.duplex;
            bothSideToolStripMenuItem.Enabled = actDiscDATA.duplex;
        }

        /// <summary>
        /// SetPostponedCallback target. A disc set postponed leaves the list while postponed discs
        /// are not shown.
        /// </summary>
        private void SetPostponed(DiscINFO discinfo, DiscDATA discdata, bool postponed)
        {
            discdata.postponed = postponed;
            discdata.SaveToFile(false);
            discinfo.SetPostponed(postponed);
            if (postponed && !SHOWPOSTPONED) {
                RemoveDiscINFO(discinfo);
                RepaintDisks();
            }
        }

        private void setPostponedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) SetPostponed(actDiscINFO, actDiscDATA, true);
        }

        private void unsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) SetPostponed(actDiscINFO, actDiscDATA, false);
        }

        private void toolStripMenuItem18_Click_1(object sender, EventArgs e)
        {
            setPostponedToolStripMenuItem_Click(sender, e);
        }

        private void toolStripMenuItem19_Click_1(object sender, EventArgs e)
        {
            unsetToolStripMenuItem_Click(sender, e);
        }

        private void showPosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (actDiscDATA != null) actDiscDATA.SaveToFile(false);
            SHOWPOSTPONED = !SHOWPOSTPONED;
            showPosToolStripMenuItem.Checked = SHOWPOSTPONED;
            new IniFile(FileAPPINI).SetValue("PROGRAM", "ShowPostponed", SHOWPOSTPONED);
            LoadDiscs();
        }

        /// <summary>
        /// A copy of the disc, picture and data, is made under a new folder and listed after it.
        /// </summary>
        private void DuplicateDisc(DiscINFO discinfo)
        {
            if (discinfo != actDiscINFO) SelectDisc(discinfo);
            if (actDiscDATA == null) return;
            actDiscDATA.SaveToFile(false);
            // The copy's folder name sorts right after the original's, so it keeps its place.
            DiscDATA copy = actDiscDATA.Copy(actDiscDATA.SavingPath.TrimEnd('\\') + "_" + Interlocked.Increment(ref DiscFolderCounter).ToString("D4") + "\\");
            copy.ImageId = "";
            copy.SaveToFile(true);
            if (File.Exists(actDiscDATA.SavingPath + DiscDATA.FileBACKSIDE)) File.Copy(actDiscDATA.SavingPath + DiscDATA.FileBACKSIDE, copy.SavingPath + DiscDATA.FileBACKSIDE);
            listDiscINFO.Insert(listDiscINFO.IndexOf(discinfo) + 1, NewDiscINFO(copy));
            copy.image.Dispose();
            RepaintDisks();
        }

        private void toolStripMenuItemDuplicateSelected_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) DuplicateDisc(actDiscINFO);
        }

        private void toolStripMenuItemDuplicateChart1_Click(object sender, EventArgs e)
        {
            if (contextDiscINFO != null) DuplicateDisc(contextDiscINFO);
        }

        #endregion
    }
}
