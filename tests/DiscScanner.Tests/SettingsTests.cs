/*
 * Checks that settings chosen in the main window reach the INI in the data folder and take effect
 * when a new FormMain starts. The settings covered are the language, the program mode and folders,
 * and the terminal ID; the message box captions and the fast key list are checked as well. Each
 * test makes its data folder and first window through TestApp and changes a setting by calling a
 * private method through reflection. It then disposes that window and builds another to see what a
 * restart loads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DiscScanner.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ChosenLanguageIsStoredAndTheNextStartShowsIt()
        {
            // Starting a window in another language can change the thread's cultures, so both are
            // saved here and restored in finally for later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo uiculture = Thread.CurrentThread.CurrentUICulture;
            try {
                string appdata;
                using (FormMain form = TestApp.NewForm(out appdata)) {
                    // SaveLanguage returns true when the chosen language needs a restart.
                    Assert.True((bool)TestApp.Call(form, "SaveLanguage", "hu-HU"));
                }
                string ini = Directory.GetFiles(TestApp.DataFolder(appdata), "*.ini").Single();
                Assert.Contains("name=hu-HU", File.ReadAllText(ini));
                using (FormMain form = new FormMain()) {
                    // The new window loads Hungarian text for its menu, labels, event names and
                    // message box buttons.
                    Assert.Equal("Beállítások", TestApp.Field<ToolStripMenuItem>(form, "settingsToolStripMenuItem").Text);
                    Assert.Equal("Járművezető:", TestApp.Field<Label>(form, "labelDriverName").Text);
                    Assert.Equal("Vezetés", TestApp.Field<string>(form, "StrEventDRIVING"));
                    Assert.Equal("Igen", MessageBoxManager.Yes);
                    // The language in use needs no restart.
                    Assert.False((bool)TestApp.Call(form, "SaveLanguage", "hu-HU"));
                    // Serbian is found through the culture's parents (sr-Latn-RS, sr-Latn, sr).
                    TestApp.Call(form, "SaveLanguage", "sr-Latn-RS");
                }
                // The next start shows the Serbian Latin text.
                using (FormMain form = new FormMain()) {
                    Assert.Equal("Podešavanja", TestApp.Field<ToolStripMenuItem>(form, "settingsToolStripMenuItem").Text);
                }
            } finally {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiculture;
            }
        }

        [Fact]
        public void MessageBoxButtonsShowTheProgramsCaptions()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // MessageBoxManager holds the captions the message box buttons show.
                MessageBoxManager.Yes = "Igen";
                MessageBoxManager.No = "Nem";
                string captions = null;
                // MessageBox.Show blocks, so every 500 ms the timer finds the open box by its type
                // name, records its button captions sorted and joined by commas, and closes it so
                // that Show returns.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 }) {
                    timer.Tick += (s, e) => {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
                            captions = string.Join(",", box.Controls.OfType<Button>().Select(b => b.Text).OrderBy(t => t));
                            box.Close();
                        }
                    };
                    timer.Start();
                    MessageBox.Show("?", "", MessageBoxButtons.YesNo);
                }
                Assert.Equal("Igen,Nem", captions);
            }
        }

        [Fact]
        public void ProgramSettingsTakeEffectAtTheNextStart()
        {
            string appdata;
            string work = Path.Combine(Path.GetTempPath(), "discscanner-tests", Guid.NewGuid().ToString("N"), "work");
            string log = Path.Combine(Path.GetDirectoryName(work), "log");
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // Automatic storing runs only in scanner mode with server storing.
                TestApp.SetField(form, "AUTOMATICSTORING", true);
                TestApp.Call(form, "OnStartApplication");
                // The window is not in scanner mode, so the storing timer stays off.
                Assert.False(TestApp.Field<System.Windows.Forms.Timer>(form, "timerStoring").Enabled);
                // ScannerMode, ServerStoring, AutomaticStoring, EnableEmptyDiskUpload, EnableStrictChecking,
                // FastinputMode, ReverseName, MaxDownRaw, WorkPath, LogPath
                TestApp.Call(form, "SaveProgramSettings", new object[] { new object[] { true, true, true, true, true, false, false, 12, work, log } });
                // The running window keeps its mode; the new values apply only at the next start.
                Assert.False(TestApp.Field<bool>(form, "SCANNERMODE"));
            }
            using (FormMain form = new FormMain()) {
                Assert.True(TestApp.Field<bool>(form, "SCANNERMODE"));
                // In scanner mode the settings menu is hidden.
                Assert.False(TestApp.Field<ToolStripMenuItem>(form, "settingsToolStripMenuItem").Available);
                Assert.True(TestApp.Field<bool>(form, "ENABLESTRICTCHECKING"));
                Assert.Equal(12, TestApp.Field<int>(form, "MAXDOWNRAW"));
                TestApp.Call(form, "OnStartApplication");
                Assert.True(TestApp.Field<System.Windows.Forms.Timer>(form, "timerStoring").Enabled);
                // The folders typed without a closing separator still hold the discs and the logs.
                Assert.True(Directory.Exists(work));
                // Starting the window writes one log file into the chosen log folder.
                Assert.Single(Directory.GetFiles(log, "*.log"));
            }
        }

        static string Picture(string folder)
        {
            // Writes a disc picture named disc.png into the folder and returns its path for
            // interpreting.
            return DiscDrawing.DiscFile(folder, "disc.png");
        }

        [Fact]
        public void NewTerminalIdChangesTheTitleAndTheDiscList()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                // Interpreting one picture lists one disc under the first terminal ID.
                TestApp.Interpret(form, new FormMain.ParamsINTERPRETER("", Picture(appdata), false, true));
                ArrayList discs = TestApp.Field<ArrayList>(form, "listDiscINFO");
                Assert.Single(discs);
                // A new ID changes the title to show its comment, empties the disc list, creates a
                // Discs folder for the ID and stores both the ID and the comment in the INI.
                TestApp.Call(form, "SetTerminalID", "T42", "Depot 2");
                Assert.Equal("AETR Control - " + Program.DiscScannerDescription + ": Depot 2", form.Text);
                Assert.Empty(discs);
                Assert.True(Directory.Exists(Path.Combine(TestApp.DataFolder(appdata), "Discs", "T42")));
                string ini = File.ReadAllText(Directory.GetFiles(TestApp.DataFolder(appdata), "*.ini").Single());
                Assert.Contains("ProgramID=T42", ini);
                Assert.Contains("CommentProgramID=Depot 2", ini);
                // Back to the first ID, its disc is listed again.
                TestApp.Call(form, "SetTerminalID", "", "");
                Assert.Single(discs);
            }
        }

        static bool Press(FormMain form, Keys key)
        {
            // Calls the key handler directly and returns whether it marked the key as handled.
            KeyEventArgs e = new KeyEventArgs(key);
            TestApp.Call(form, "FormMain_KeyDown_1", form, e);
            return e.Handled;
        }

        [Fact]
        public void FastKeysAreListedAndDoWhatTheListSays()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                string file = Picture(appdata);
                TestApp.Interpret(form, new FormMain.ParamsINTERPRETER("", file, false, true), new FormMain.ParamsINTERPRETER("", file, false, true));
                ArrayList discs = TestApp.Field<ArrayList>(form, "listDiscINFO");
                // Checking the fast keys item shows the fast mode window, which lists each key
                // with its action.
                TestApp.Field<ToolStripMenuItem>(form, "toolStripMenuItemFastKeys").Checked = true;
                FormFastMode fastmode = TestApp.Field<FormFastMode>(form, "formfastmode");
                Assert.True(fastmode.Visible);
                ListViewItem[] items = fastmode.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToArray();
                Assert.Contains(items, i => i.Text == "F4" && i.SubItems[1].Text == "Next disc");
                Assert.Contains(items, i => i.Text == "F5" && i.SubItems[1].Text == "Change to > Driving");

                // From no current disc, F4 selects the first disc and then the second, and F3
                // steps back one.
                Assert.True(Press(form, Keys.F4));
                Assert.Same(discs[0], TestApp.Field<DiscINFO>(form, "actDiscINFO"));
                Press(form, Keys.F4);
                Assert.Same(discs[1], TestApp.Field<DiscINFO>(form, "actDiscINFO"));
                Press(form, Keys.F3);
                Assert.Same(discs[0], TestApp.Field<DiscINFO>(form, "actDiscINFO"));
                // The key of a hidden menu item does nothing; other keys are left to the controls.
                TestApp.Field<ToolStripMenuItem>(form, "change_to_ToolStripMenuItem").Visible = false;
                Assert.False(Press(form, Keys.F5));
                Assert.False(Press(form, Keys.A));
            }
        }
    }
}
