using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using myshared;
using TwainLib;

namespace DiscScanner
{
    public partial class FormMain : Form, IMessageFilter
    {
        /// <summary>
        /// The scanner, opened on this window. Its calls must come from the window's thread.
        /// </summary>
        private Twain tw;
        /// <summary>
        /// Feeder, duplex and merge as the scanner accepted them for the scan in progress.
        /// </summary>
        private bool scanADF, scanDUPLEX, scanMERGE;
        private bool scanning = false;
        private bool calibrating = false;
        /// <summary>
        /// Calibrate was chosen with paper detection on: the next sheet detected is measured.
        /// </summary>
        private bool calibratenext = false;
        /// <summary>
        /// Number of the next page file. It stays odd so that the two sides of a duplex sheet pair
        /// up in Twain.Xfer.
        /// </summary>
        private int dibcount = 1;
        /// <summary>
        /// Ends a scan when no page has come within SCANTIMEOUT seconds.
        /// </summary>
        private System.Windows.Forms.Timer timerScanTimeout;

        /// <summary>
        /// Opens the scanner on this window once, and runs paper detection when it is set.
        /// </summary>
        private void InitScanner()
        {
            if (tw == null) {
                tw = new Twain(RawLog);
                tw.Init(Handle);
                timerScanTimeout = new System.Windows.Forms.Timer(components);
                timerScanTimeout.Tick += timerScanTimeout_Tick;
                FormClosed += delegate { tw.Finish(); };
            }
            timerDetectPaper.Enabled = DETECTPAPER && USESCANNERADF;
        }

        private void SCANToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartScan(false);
        }

        /// <summary>
        /// Enables the scanner with the SCANNER settings. The pages arrive through PreFilterMessage
        /// and ScanEnded; a calibration scan measures its page instead of interpreting it.
        /// </summary>
        private void StartScan(bool calibrate)
        {
            if (scanning) return;
            InitScanner();
            scanADF = USESCANNERADF;
            // Twain.Acquire sets duplex only with the feeder, and a merge needs both sides.
            scanDUPLEX = scanADF && DUPLEX;
            scanMERGE = scanDUPLEX && MERGE;
            bool overscan = OVERSCAN;
            bool detectpagesize = DETECTPAGESIZE;
            if (!tw.Acquire(SHOWSCANNERUSERINTERFACE, SHOWSCANNERINDICATOR, RESETSCANNERALLCAP, ref scanADF, ref scanDUPLEX, ref scanMERGE, ref overscan, ref detectpagesize)) {
                ShowScannerWarning(RES.GetString(RES.WARNING_SCANNER_NOT_READY));
                return;
            }
            scanning = true;
            calibrating = calibrate;
            Application.AddMessageFilter(this);
            if (SCANTIMEOUT > 0) {
                timerScanTimeout.Interval = SCANTIMEOUT * 1000;
                timerScanTimeout.Start();
            }
        }

        /// <summary>
        /// Feeds every message to the enabled scanner, and transfers the pages when it has them.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            TwainCommand cmd = tw.PassMessage(ref m);
            if (cmd == TwainCommand.Not) return false;
            if (cmd == TwainCommand.TransferReady) {
                Application.RemoveMessageFilter(this);
                int rc = tw.Xfer(scanADF, scanDUPLEX, scanMERGE, ScanPath(PathAPPSCAN), ScanPath(PathAPPSCANDUPLEX), dibcount);
                BeginInvoke(new ScanEndedCallback(ScanEnded), rc);
            } else if (cmd == TwainCommand.CloseRequest || cmd == TwainCommand.CloseOk) {
                Application.RemoveMessageFilter(this);
                tw.CloseSrc();
                BeginInvoke(new ScanEndedCallback(ScanEnded), -110);
            }
            return true;
        }

        private void timerScanTimeout_Tick(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            tw.CloseSrc();
            // -140: no page in time (Xfer's own codes run from -100 to -130).
            ScanEnded(-140);
        }

        /// <summary>
        /// Hands the new page files to the interpreter queue, or measures the calibration sheet,
        /// and reports what went wrong. exitcode is Twain.Xfer's result.
        /// </summary>
        private void ScanEnded(int exitcode)
        {
            timerScanTimeout.Stop();
            scanning = false;
            RawLog("Scan ended: " + exitcode);
            // Xfer does not tell how many pages it wrote: the new files are those numbered from
            // dibcount on.
            int first = dibcount;
            ArrayList pages = new ArrayList();
            foreach (string file in Directory.GetFiles(ScanPath(PathAPPSCAN), "scan*.bmp")) {
                int n;
                if (int.TryParse(Path.GetFileNameWithoutExtension(file).Substring(4), out n) && n >= first) {
                    pages.Add(file);
                    dibcount = Math.Max(dibcount, n + 1);
                }
            }
            dibcount |= 1;
            pages.Sort();
            string scanned = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
            foreach (string file in pages) {
                if (calibrating) {
                    calibratenext = false;
                    BRIGHTNESSBACKGROUND = MeasureWhite(file);
                    new IniFile(FileAPPINI).SetValue("SCANNER", "BrightnessBackground", BRIGHTNESSBACKGROUND);
                    toolStripStatusLabel.Text = RES.GetString(RES.INFO_SCANNER_CALIBRATED) + " " + BRIGHTNESSBACKGROUND;
                    RawLog(toolStripStatusLabel.Text);
                    break;
                }
                listInterpreterParams.Add(new ParamsINTERPRETER(scanned, file, scanDUPLEX, false));
            }
            StartINTERPRETER();
            if (exitcode == 0 && pages.Count > 0) return;
            switch (exitcode) {
                case 0:
                case -120:
                    ShowScannerWarning(RES.GetString(RES.WARNING_SCANNER_NO_PAGE));
                    break;
                case -101:
                    ShowScannerWarning(RES.GetString(RES.WARNING_SCANNER_RESOLUTION));
                    break;
                case -110:
                    ShowScannerWarning(RES.GetString(RES.WARNING_SCANNER_CANCELLED));
                    break;
                case -140:
                    ShowScannerWarning(RES.GetString(RES.WARNING_SCANNER_TIMEOUT));
                    break;
                default:
                    ShowScannerWarning(RES.GetString(RES.WARNING_SCANNER_ERROR) + " " + exitcode);
                    break;
            }
        }

        private void ShowScannerWarning(string text)
        {
            RawLog(text);
            if (formwarning_scanner == null || formwarning_scanner.IsDisposed) formwarning_scanner = new FormWarning(RES.GetString(RES.WARNING_TITLE_SCANNER));
            formwarning_scanner.AddWarning(text);
        }

        /// <summary>
        /// The scan folders as this system writes them: Twain hands them to GDI+, which does not
        /// translate separators.
        /// </summary>
        private static string ScanPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The mean brightness (0-255) of a scanned empty sheet, from every 8th pixel.
        /// </summary>
        private static int MeasureWhite(string file)
        {
            long sum = 0;
            long count = 0;
            using (Bitmap bitmap = new Bitmap(file)) {
                for (int y = 0; y < bitmap.Height; y += 8) {
                    for (int x = 0; x < bitmap.Width; x += 8) {
                        Color c = bitmap.GetPixel(x, y);
                        sum += c.R + c.G + c.B;
                        count++;
                    }
                }
            }
            return (int)(sum / (3 * count));
        }

        private void timerDetectPaper_Tick(object sender, EventArgs e)
        {
            if (!DETECTPAPER || !USESCANNERADF || scanning) return;
            BeginInvoke(new PaperDetectCallback(PaperDetected), tw.CheckLoaded() ? 1 : 0);
        }

        private void PaperDetected(int exitcode)
        {
            if (exitcode == 1) StartScan(calibratenext);
        }

        private void selectScannerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InitScanner();
            tw.Select();
        }

        /// <summary>
        /// Scans an empty sheet and keeps its white as the background brightness. With paper
        /// detection on, the sheet is the next one that comes, else the one in the scanner now.
        /// </summary>
        private void calibrateScannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (timerDetectPaper.Enabled) calibratenext = true;
            else StartScan(true);
        }

        private void scanningOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No paper detection scan starts while the dialog is open.
            timerDetectPaper.Enabled = false;
            using (FormScanning form = new FormScanning(SHOWSCANNERUSERINTERFACE, SHOWSCANNERINDICATOR, RESETSCANNERALLCAP, USESCANNERADF, DUPLEX, MERGE, DETECTPAPER, OVERSCAN, DETECTPAGESIZE, BRIGHTNESS, AUTOBRIGHTNESS, BRIGHTNESSBACKGROUND, WHITEBACKGROUNDCOMPENSATION, THREADLIMIT, SCANTIMEOUT)) {
                if (form.ShowDialog(this) == DialogResult.OK) {
                    SHOWSCANNERUSERINTERFACE = form.ShowUserInterface;
                    SHOWSCANNERINDICATOR = form.ShowIndicator;
                    RESETSCANNERALLCAP = form.ResetAllCap;
                    USESCANNERADF = form.UseADF;
                    DUPLEX = form.Duplex;
                    MERGE = form.Merge;
                    DETECTPAPER = form.DetectPaper;
                    OVERSCAN = form.Overscan;
                    DETECTPAGESIZE = form.DetectPageSize;
                    BRIGHTNESS = form.Brightness;
                    AUTOBRIGHTNESS = form.AutoBrightness;
                    BRIGHTNESSBACKGROUND = form.BrightnessBackground;
                    WHITEBACKGROUNDCOMPENSATION = form.WhiteBackgroundCompensation;
                    THREADLIMIT = form.ThreadLimit;
                    SCANTIMEOUT = form.ScanTimeout;
                    IniFile inifile = new IniFile(FileAPPINI);
                    inifile.SetValue("SCANNER", "UserInterface", SHOWSCANNERUSERINTERFACE);
                    inifile.SetValue("SCANNER", "Indicator", SHOWSCANNERINDICATOR);
                    inifile.SetValue("SCANNER", "ResetAllCap", RESETSCANNERALLCAP);
                    inifile.SetValue("SCANNER", "ADF", USESCANNERADF);
                    inifile.SetValue("SCANNER", "DUPLEX", DUPLEX);
                    inifile.SetValue("SCANNER", "MERGE", MERGE);
                    inifile.SetValue("SCANNER", "DETECTPAPER", DETECTPAPER);
                    inifile.SetValue("SCANNER", "OVERSCAN", OVERSCAN);
                    inifile.SetValue("SCANNER", "DETECTPAGESIZE", DETECTPAGESIZE);
                    inifile.SetValue("SCANNER", "Brightness", BRIGHTNESS);
                    inifile.SetValue("SCANNER", "AutoBrightness", AUTOBRIGHTNESS);
                    inifile.SetValue("SCANNER", "BrightnessBackground", BRIGHTNESSBACKGROUND);
                    inifile.SetValue("SCANNER", "WhiteBackgroundCompensation", WHITEBACKGROUNDCOMPENSATION);
                    inifile.SetValue("SCANNER", "ThreadLimit", THREADLIMIT);
                    inifile.SetValue("SCANNER", "ScanTimeout", SCANTIMEOUT);
                }
            }
            InitScanner();
        }

        /// <summary>
        /// A duplex test page holds both sides of a disc, the front on the left, as a merged scan.
        /// </summary>
        private void LoadDuplexTestPage(string file)
        {
            listInterpreterParams.Add(new ParamsINTERPRETER(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), file, true, false));
            StartINTERPRETER();
        }

        private void loadDuplexTestPageimageFromServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string file = ScanPath(PathAPPSCAN) + "duplex_testpage.bmp";
            try {
                File.WriteAllBytes(file, ServerRequest(ServerHttp + "duplex_testpage.bmp", null, null, null));
            } catch (Exception ex) {
                RawLog("Test page download: " + ex.Message);
                ShowScannerWarning(RES.GetString(RES.WARNING_TESTPAGE_DOWNLOAD));
                return;
            }
            LoadDuplexTestPage(file);
        }

        private void loadDuplexTestPageimageFromUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialogBmp.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (openFileDialogBmp.ShowDialog(this) != DialogResult.OK) return;
            foreach (string file in openFileDialogBmp.FileNames) {
                LoadDuplexTestPage(file);
            }
        }
    }
}
