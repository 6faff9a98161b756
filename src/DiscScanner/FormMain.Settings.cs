using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using myshared;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The [PROGRAM] keys of the INI file that Program settings edits, all read by the
        /// constructor, so a change takes effect at the next start.
        /// </summary>
        static readonly string[] PROGRAMSETTINGS = { "ScannerMode", "ServerStoring", "AutomaticStoring", "EnableEmptyDiskUpload", "EnableStrictChecking", "FastinputMode", "ReverseName", "MaxDownRaw", "WorkPath", "LogPath" };

        /// <summary>
        /// One fast key: the key, what it does, the menu item it stands for (if any; the key does
        /// nothing while that item is hidden) and the handler it runs.
        /// </summary>
        class FastKey
        {
            public Keys key;
            public string text;
            public ToolStripItem item;
            public EventHandler handler;

            public FastKey(Keys key, string text, ToolStripItem item, EventHandler handler)
            {
                this.key = key;
                this.text = text;
                this.item = item;
                this.handler = handler;
            }

            /// <summary>
            /// Tells what the key does by the caption of its menu item, after that of the submenu
            /// the item sits in (e.g. "Change to > Driving").
            /// </summary>
            public FastKey(Keys key, ToolStripMenuItem item, EventHandler handler)
                : this(key, ((item.OwnerItem != null && item.OwnerItem.IsOnDropDown) ? item.OwnerItem.Text + " > " : "") + item.Text.TrimEnd('.'), item, handler)
            {
            }
        }

        private FastKey[] fastkeys;

        private void terminalIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormSettings form = new FormSettings(RES, RES.GetString(RES.TERMID_TITLE),
                new string[] { RES.GetString(RES.TERMID_ID), RES.GetString(RES.TERMID_COMMENT) }, new object[] { TERMID, TERMIDCOMMENT }, null)) {
                if (form.ShowDialog(this) == DialogResult.OK) SetTerminalID((string)form.Values[0], (string)form.Values[1]);
            }
        }

        /// <summary>
        /// Stores the terminal ID and its comment and puts them in force: the title shows the
        /// comment, and a new ID switches to its own discs folder, whose discs are then listed.
        /// </summary>
        private void SetTerminalID(string termid, string comment)
        {
            IniFile inifileMain = new IniFile(FileAPPINI);
            inifileMain.SetValue("GENERAL", "ProgramID", termid);
            inifileMain.SetValue("GENERAL", "CommentProgramID", comment);
            TERMIDCOMMENT = comment;
            Text = (TERMIDCOMMENT != "") ? APPHEADER + ": " + TERMIDCOMMENT : APPHEADER;
            if (termid == TERMID) return;
            if (actDiscDATA != null) actDiscDATA.SaveToFile(false);
            TERMID = termid;
            PathAPPDISCS = PathAPPWORK + TERMID + "\\";
            if (!Directory.Exists(PathAPPDISCS)) Directory.CreateDirectory(PathAPPDISCS);
            LoadDiscs();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string[] labels = { RES.GetString(RES.SETTINGS_SCANNERMODE), RES.GetString(RES.SETTINGS_SERVERSTORING), RES.GetString(RES.SETTINGS_AUTOMATICSTORING),
                RES.GetString(RES.SETTINGS_EMPTYDISKUPLOAD), RES.GetString(RES.SETTINGS_STRICTCHECKING), RES.GetString(RES.SETTINGS_FASTINPUTMODE),
                RES.GetString(RES.SETTINGS_REVERSENAME), RES.GetString(RES.SETTINGS_MAXDOWNRAW), RES.GetString(RES.SETTINGS_WORKPATH), RES.GetString(RES.SETTINGS_LOGPATH) };
            object[] values = { SCANNERMODE, SERVERSTORING, AUTOMATICSTORING, ENABLEEMPTYDISKUPLOAD, ENABLESTRICTCHECKING, FASTINPUTMODE, REVERSENAME, MAXDOWNRAW, PathAPPWORK, PathAPPLOG };
            // Values stored since the start are shown rather than those still in force.
            IniFile inifileMain = new IniFile(FileAPPINI);
            for (int i = 0; i < values.Length; i++) {
                if (values[i] is bool) values[i] = inifileMain.GetValue("PROGRAM", PROGRAMSETTINGS[i], (bool)values[i]);
                else if (values[i] is int) values[i] = inifileMain.GetValue("PROGRAM", PROGRAMSETTINGS[i], (int)values[i]);
                else values[i] = inifileMain.GetValue("PROGRAM", PROGRAMSETTINGS[i], (string)values[i]);
            }
            using (FormSettings form = new FormSettings(RES, RES.GetString(RES.SETTINGS_TITLE), labels, values, RES.GetString(RES.SETTINGS_NEXTSTART))) {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                SaveProgramSettings(form.Values);
            }
            AskRestart();
        }

        /// <summary>
        /// Stores the program settings, given in the order of PROGRAMSETTINGS. A folder gets the
        /// trailing backslash the program appends file names to; an empty one means the default.
        /// </summary>
        private void SaveProgramSettings(object[] values)
        {
            IniFile inifileMain = new IniFile(FileAPPINI);
            for (int i = 0; i < values.Length; i++) {
                string value = values[i].ToString();
                if (values[i] is string && value != "" && !value.EndsWith("\\") && !value.EndsWith("/")) value += "\\";
                inifileMain.SetValue("PROGRAM", PROGRAMSETTINGS[i], value);
            }
        }

        private void toolStripMenuItemLanguageEnglish_Click(object sender, EventArgs e)
        {
            if (SaveLanguage("en-US")) AskRestart();
        }

        private void toolStripMenuItemLanguageMagyar_Click(object sender, EventArgs e)
        {
            if (SaveLanguage("hu-HU")) AskRestart();
        }

        private void toolStripMenuItemRoman_Click(object sender, EventArgs e)
        {
            if (SaveLanguage("ro-RO")) AskRestart();
        }

        private void сербианToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SaveLanguage("sr-Latn-RS")) AskRestart();
        }

        /// <summary>
        /// Stores the language the program starts in; tells whether it differs from the one in use.
        /// </summary>
        private bool SaveLanguage(string culturename)
        {
            new IniFile(FileAPPINI).SetValue("CULTURE", "name", culturename);
            return culturename != CULTURENAME;
        }

        /// <summary>
        /// Offers to restart the program, so that changed settings take effect.
        /// </summary>
        private void AskRestart()
        {
            if (MessageBox.Show(RES.GetString(RES.QUESTION_RESTART), APPHEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            QuestionFormClosing = false;
            Application.Restart();
        }

        private void howDoIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The user guide exists in Hungarian and Romanian; other languages get the Hungarian one.
            OpenWithSystem(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ro" ? URL_HelpPdf_RO : URL_HelpPdf_HU);
        }

        private void toolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
            OpenWithSystem(Path.GetFullPath(PathAPPLOG));
        }

        /// <summary>
        /// Opens a file, folder or address with the program the system has for it.
        /// </summary>
        private void OpenWithSystem(string target)
        {
            try {
                // Mono's shell execute does not reach the desktop's opener on Linux; xdg-open is that opener.
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + target + "\"");
                else Process.Start(target);
            } catch (Exception ex) {
                MessageBox.Show(string.Format(RES.GetString(RES.OPEN_FAILED), target) + "\n" + ex.Message, APPHEADER, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void aboutMScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(APPHEADER + "\n\n" + string.Format(RES.GetString(RES.ABOUT_TEXT), Assembly.GetExecutingAssembly().GetName().Version, TERMID,
                Path.GetFullPath(PathAPPDATA), Path.GetFullPath(PathAPPDISCS), Path.GetFullPath(PathAPPLOG)), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The keys FormMain_KeyDown_1 handles for quick disc work, and FormFastMode lists.
        /// </summary>
        private FastKey[] FastKeys()
        {
            if (fastkeys == null) fastkeys = new FastKey[] {
                new FastKey(Keys.F2, SCANToolStripMenuItem, SCANToolStripMenuItem_Click),
                new FastKey(Keys.F3, RES.GetString(RES.FASTKEYS_PREVIOUSDISC), null, (s, e) => SelectNextDisc(-1)),
                new FastKey(Keys.F4, RES.GetString(RES.FASTKEYS_NEXTDISC), null, (s, e) => SelectNextDisc(1)),
                new FastKey(Keys.F5, change_to_driving_ToolStripMenuItem, change_to_driving_ToolStripMenuItem_Click),
                new FastKey(Keys.F6, change_to_work_ToolStripMenuItem, change_to_work_ToolStripMenuItem_Click),
                new FastKey(Keys.F7, change_to_availability_ToolStripMenuItem, change_to_availability_ToolStripMenuItem_Click),
                new FastKey(Keys.F8, change_to_rest_ToolStripMenuItem1, change_to_rest_ToolStripMenuItem1_Click),
                new FastKey(Keys.F9, toolStripMenuItemUploadSelected, toolStripMenuItemUploadSelected_Click),
                new FastKey(Keys.F11, basisOfPreviousDiscToolStripMenuItem, basisOfPreviousDiscToolStripMenuItem_Click),
                new FastKey(Keys.F12, setPostponedToolStripMenuItem, setPostponedToolStripMenuItem_Click),
            };
            return fastkeys;
        }

        /// <summary>
        /// Selects the disc the given number of places below (or above) the current one in the
        /// list; with none selected, the first (or last) one.
        /// </summary>
        private void SelectNextDisc(int step)
        {
            int i = (actDiscINFO == null) ? ((step > 0) ? 0 : listDiscINFO.Count - 1) : listDiscINFO.IndexOf(actDiscINFO) + step;
            if (i < 0 || i >= listDiscINFO.Count) return;
            DiscINFO discinfo = (DiscINFO)listDiscINFO[i];
            SelectDisc(discinfo);
            panelCharts.ScrollControlIntoView(discinfo.picturebox);
        }

        private void toolStripMenuItemFastKeys_CheckStateChanged(object sender, EventArgs e)
        {
            if (formfastmode == null) {
                FastKey[] keys = FastKeys();
                string[] names = new string[keys.Length];
                string[] actions = new string[keys.Length];
                for (int i = 0; i < keys.Length; i++) {
                    names[i] = keys[i].key.ToString();
                    actions[i] = keys[i].text;
                }
                formfastmode = new FormFastMode(RES, names, actions);
                formfastmode.Owner = this;
                // Over the lower left corner of the disc picture, outside the disc.
                Point corner = panelImage.PointToScreen(new Point(0, panelImage.Height));
                formfastmode.Location = new Point(corner.X + 8, corner.Y - formfastmode.Height - 8);
                formfastmode.VisibleChanged += (s, a) => toolStripMenuItemFastKeys.Checked = formfastmode.Visible;
            }
            formfastmode.Visible = toolStripMenuItemFastKeys.Checked;
        }

        private void FormMain_KeyDown_1(object sender, KeyEventArgs e)
        {
            foreach (FastKey fastkey in FastKeys()) {
                if (fastkey.key != e.KeyData) continue;
                for (ToolStripItem item = fastkey.item; item != null; item = item.OwnerItem) {
                    if (!item.Available) return;
                }
                e.Handled = true;
                fastkey.handler(fastkey.item, EventArgs.Empty);
                return;
            }
        }
    }
}
