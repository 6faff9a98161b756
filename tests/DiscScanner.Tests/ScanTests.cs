/*
 * Drives the main window's scan, calibration, paper detection and scanning options commands end to
 * end, against a scanner whose feeder reads bitmaps from an inbox folder named by an environment
 * variable. Each window test builds a fresh data folder and window and fills the inbox with
 * solid-colour pages through NewInbox. It then calls a private menu or timer handler by reflection
 * and runs Pump until the window's scanning flag clears. NewForm sets the interpreter thread limit
 * to zero, so scanned pages wait in listInterpreterParams where the assertions read them, and
 * Warning reads the scanner warning window's list. Two tests skip the window and call Twain's
 * Init, Acquire, PassMessage, Xfer and Finish themselves, in that order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TwainLib;
using Xunit;

namespace DiscScanner.Tests
{
    /// <summary>
    /// Scans through the program's Twain object and the stand-in scanner of stubs/twain_32.c,
    /// whose feeder is the folder named by SCANNER_INBOX.
    /// </summary>
    public class ScanTests
    {
        /// <summary>
        /// Creates the inbox under the given data folder and points SCANNER_INBOX at it for the
        /// whole process. It writes one 40x30 bitmap per colour, named page0.bmp, page1.bmp and so
        /// on, and returns the inbox path. With no colours it only creates the folder, which gives
        /// an empty feeder. Calling it again on the same data folder is allowed, because
        /// Directory.CreateDirectory does nothing for an existing folder; the new pages land in the
        /// same inbox.
        /// </summary>
        static string NewInbox(string appdata, params Color[] pages)
        {
            string inbox = Path.Combine(appdata, "inbox");
            Directory.CreateDirectory(inbox);
            // The variable is process-wide, so each test calls this before it scans, and the
            // feeder then reads the latest inbox.
            Environment.SetEnvironmentVariable("SCANNER_INBOX", inbox);
            for (int i = 0; i < pages.Length; i++) {
                string file = Path.Combine(inbox, "page" + i + ".bmp");
                using (Bitmap page = new Bitmap(40, 30)) {
                    using (Graphics g = Graphics.FromImage(page)) g.Clear(pages[i]);
                    page.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                // 300 dpi = 11811 pixels per metre in the header (libgdiplus writes 96 dpi).
                using (FileStream fs = new FileStream(file, FileMode.Open)) {
                    // In a BMP file the horizontal resolution sits at byte offset 38, directly
                    // followed by the vertical one, each a 4-byte integer. BitConverter writes
                    // them in the machine's byte order, which is little-endian on the usual
                    // platforms.
                    fs.Seek(38, SeekOrigin.Begin);
                    fs.Write(BitConverter.GetBytes(11811), 0, 4);
                    fs.Write(BitConverter.GetBytes(11811), 0, 4);
                }
            }
            return inbox;
        }

        /// <summary>
        /// Runs the window's messages until the scan has ended.
        /// </summary>
        static void Pump(FormMain form)
        {
            // The first 5 rounds run whatever the flag says. After that the loop goes on only
            // while scanning is set, up to 300 rounds of about 10 ms, so it ends after roughly
            // three seconds even if a scan never finishes.
            for (int i = 0; i < 300 && (i < 5 || TestApp.Field<bool>(form, "scanning")); i++) {
                // Posting an empty delegate needs the form's window handle and puts one message in
                // the queue for DoEvents each round.
                form.BeginInvoke(new MethodInvoker(delegate { }));
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // A last DoEvents handles anything posted during the final sleep.
            Application.DoEvents();
        }

        /// <summary>
        /// A main window whose interpreter threads are all busy, so that scanned pages stay in
        /// the interpreter queue.
        /// </summary>
        static FormMain NewForm(out string appdata)
        {
            FormMain form = TestApp.NewForm(out appdata);
            // With THREADLIMIT at 0 no interpreter thread takes the queued pages, so they stay for
            // the assertions.
            TestApp.SetField(form, "THREADLIMIT", 0);
            return form;
        }

        static void Scan(FormMain form)
        {
            // The private menu handler is invoked by reflection with a null sender.
            TestApp.Call(form, "SCANToolStripMenuItem_Click", null, EventArgs.Empty);
            Pump(form);
        }

        static string Warning(FormMain form)
        {
            Form warning = TestApp.Field<Form>(form, "formwarning_scanner");
            // Returns null when the scanner warning window was never created, and otherwise its
            // entries joined by newlines. Tests can therefore check both that no warning came and
            // what a warning says.
            return warning == null ? null : string.Join("\n", TestApp.Field<ListBox>(warning, "listBoxWarnings").Items.Cast<object>());
        }

        [Fact]
        public void ScannedPageGoesToTheInterpreterQueue()
        {
            string appdata;
            using (FormMain form = NewForm(out appdata)) {
                string inbox = NewInbox(appdata, Color.Red);
                // Duplex and merge are set, but without the feeder the page is one-sided.
                TestApp.SetField(form, "DUPLEX", true);
                TestApp.SetField(form, "MERGE", true);
                Scan(form);
                // The single queued page's bitmap carries a four-digit counter that starts at
                // 0001.
                FormMain.ParamsINTERPRETER page = (FormMain.ParamsINTERPRETER)TestApp.Field<ArrayList>(form, "listInterpreterParams")[0];
                Assert.EndsWith("scan0001.bmp", page.bmpfile);
                Assert.False(page.duplex);
                // Pixel (20, 15) is the middle of the 40x30 page, so this checks that the colour
                // came through the transfer.
                using (Bitmap bmp = new Bitmap(page.bmpfile)) Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(20, 15).ToArgb());
                // The scan removes the page from the inbox.
                Assert.Empty(Directory.GetFiles(inbox));
                Assert.Null(Warning(form));
            }
        }

        [Fact]
        public void DuplexSheetBecomesOneTwoSidedPage()
        {
            string appdata;
            using (FormMain form = NewForm(out appdata)) {
                NewInbox(appdata, Color.Red, Color.Blue);
                TestApp.SetField(form, "USESCANNERADF", true);
                TestApp.SetField(form, "DUPLEX", true);
                TestApp.SetField(form, "MERGE", true);
                Scan(form);
                ArrayList queue = TestApp.Field<ArrayList>(form, "listInterpreterParams");
                // With the feeder and duplex on, two inbox pages give one queue entry holding both
                // sides.
                FormMain.ParamsINTERPRETER page = (FormMain.ParamsINTERPRETER)Assert.Single(queue);
                Assert.True(page.duplex);
                using (Bitmap bmp = new Bitmap(page.bmpfile)) {
                    // Width 80 is two 40-pixel sides placed next to each other. Pixel (10, 15)
                    // lies on the first, red side and (70, 15) on the second, blue side.
                    Assert.Equal(80, bmp.Width);
                    Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(10, 15).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(70, 15).ToArgb());
                }
            }
        }

        /// <summary>
        /// Scans one page through a Twain object of its own, with no window; returns the scan folder.
        /// </summary>
        static string TwainScan(Twain.RawLogFunction log, bool adf, bool duplex)
        {
            string appdata = TestApp.NewAppData();
            NewInbox(appdata, Color.Red);
            string scan = Path.Combine(appdata, "Scan") + Path.DirectorySeparatorChar;
            // Both folder paths end with a separator, which matches the path the callers build by
            // plain concatenation with scan0001.bmp.
            Directory.CreateDirectory(scan + "Duplex");
            Twain tw = new Twain(log);
            // No window exists here, so Init gets a zero handle.
            tw.Init(IntPtr.Zero);
            bool merge = false, overscan = false, detectpagesize = false;
            // adf and duplex are passed by reference, so Acquire may change them before the same
            // variables are handed to Xfer.
            Assert.True(tw.Acquire(false, false, false, ref adf, ref duplex, ref merge, ref overscan, ref detectpagesize));
            Message m = new Message();
            // An empty message is enough for PassMessage to report that a transfer is ready.
            Assert.Equal(TwainCommand.TransferReady, tw.PassMessage(ref m));
            // Xfer gets the feeder and duplex values as Acquire left them, and returns 0 in these
            // tests.
            Assert.Equal(0, tw.Xfer(adf, duplex, merge, scan, scan + "Duplex" + Path.DirectorySeparatorChar, 1));
            tw.Finish();
            return scan;
        }

        [Fact]
        public void PageIsSavedWithoutALogFunction()
        {
            // A null log function must not stop the page from being written.
            Assert.True(File.Exists(TwainScan(null, false, false) + "scan0001.bmp"));
        }

        [Fact]
        public void DuplexWithoutTheFeederSavesAOneSidedPage()
        {
            // The empty delegate is a log function that drops what it gets. Duplex asked for
            // without the feeder still writes the single side as scan0001.bmp.
            Assert.True(File.Exists(TwainScan(delegate { }, false, true) + "scan0001.bmp"));
        }

        [Fact]
        public void EmptyScannerReportsThatNoPageCame()
        {
            string appdata;
            using (FormMain form = NewForm(out appdata)) {
                // No colours means an empty feeder folder.
                NewInbox(appdata);
                Scan(form);
                Assert.Empty(TestApp.Field<ArrayList>(form, "listInterpreterParams"));
                // An empty feeder leaves the queue empty, shows the warning, and must leave the
                // scanning flag cleared.
                Assert.Contains("No page came", Warning(form));
                Assert.False(TestApp.Field<bool>(form, "scanning"));
            }
        }

        [Fact]
        public void PaperInTheFeederStartsAScan()
        {
            string appdata;
            using (FormMain form = NewForm(out appdata)) {
                NewInbox(appdata);
                TestApp.SetField(form, "USESCANNERADF", true);
                TestApp.SetField(form, "DETECTPAPER", true);
                // With the feeder and paper detection set, starting the application enables the
                // detection timer.
                TestApp.Call(form, "OnStartApplication");
                Assert.True(TestApp.Field<System.Windows.Forms.Timer>(form, "timerDetectPaper").Enabled);
                // The tick handler is called directly instead of waiting for the timer. The first
                // tick finds no paper and queues nothing; once a green page is added, the second
                // tick starts a scan that queues it.
                TestApp.Call(form, "timerDetectPaper_Tick", null, EventArgs.Empty);
                Pump(form);
                Assert.Empty(TestApp.Field<ArrayList>(form, "listInterpreterParams"));
                NewInbox(appdata, Color.Green);
                TestApp.Call(form, "timerDetectPaper_Tick", null, EventArgs.Empty);
                Pump(form);
                Assert.Single(TestApp.Field<ArrayList>(form, "listInterpreterParams"));
            }
        }

        [Fact]
        public void CalibrationKeepsTheWhiteOfAnEmptySheet()
        {
            string appdata;
            using (FormMain form = NewForm(out appdata)) {
                // An empty sheet of brightness 240 in all three channels.
                NewInbox(appdata, Color.FromArgb(240, 240, 240));
                TestApp.Call(form, "calibrateScannerToolStripMenuItem_Click", null, EventArgs.Empty);
                Pump(form);
                // Calibration stores the sheet's brightness, 240, both in BRIGHTNESSBACKGROUND and
                // in the INI, and puts no page into the interpreter queue.
                Assert.Equal(240, TestApp.Field<int>(form, "BRIGHTNESSBACKGROUND"));
                Assert.Empty(TestApp.Field<ArrayList>(form, "listInterpreterParams"));
                string ini = Directory.GetFiles(TestApp.DataFolder(appdata), "*.ini")[0];
                Assert.Contains("BrightnessBackground=240", File.ReadAllText(ini));
            }
        }

        [Fact]
        public void ConfirmedScanningOptionsAreKeptAfterARestart()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // The options menu handler blocks while its dialog is shown, so this timer does
                // the user's part from inside that dialog's message loop. Every 50 ms it looks for
                // the open FormScanning, ticks the feeder, sets a timeout of 90 and presses OK. It
                // stops itself first so it never acts on a later dialog.
                System.Windows.Forms.Timer confirm = new System.Windows.Forms.Timer();
                confirm.Interval = 50;
                confirm.Tick += delegate {
                    foreach (Form open in Application.OpenForms) {
                        if (open is FormScanning) {
                            confirm.Stop();
                            TestApp.Field<CheckBox>(open, "checkBoxUseADF").Checked = true;
                            TestApp.Field<NumericUpDown>(open, "numericUpDownScanTimeout").Value = 90;
                            TestApp.Field<Button>(open, "buttonOk").PerformClick();
                            break;
                        }
                    }
                };
                confirm.Start();
                TestApp.Call(form, "scanningOptionsToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            // A second window, built after the first is disposed, loads its settings from the same
            // data folder. It can only see the options if OK saved them.
            using (FormMain again = new FormMain()) {
                Assert.True(TestApp.Field<bool>(again, "USESCANNERADF"));
                Assert.Equal(90, TestApp.Field<int>(again, "SCANTIMEOUT"));
            }
            string ini = Directory.GetFiles(TestApp.DataFolder(appdata), "*.ini")[0];
            Assert.Contains("ScanTimeout=90", File.ReadAllText(ini));
        }
    }
}
