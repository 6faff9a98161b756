/*
 * Tests start-up and ini handling on a fresh temporary APPDATA folder, which TestApp.NewAppData
 * sets before any file or form is made, so the program reads from that folder. The first test
 * writes an ini, builds the main window, and checks the title, the thread limit, the server entry
 * written into the ini, the scan folder and the start-up log. The second test drives
 * myshared.IniFile through set, get, overwrite, removal and a failed parse.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiscScanner.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsFromTheIniItFinds()
        {
            string appdata = TestApp.NewAppData();
            string data = TestApp.DataFolder(appdata);
            Directory.CreateDirectory(data);
            // The ini name is the running executable's file name with its extension changed, so
            // app.exe gives app.ini.
            string ini = Path.Combine(data, Path.ChangeExtension(Path.GetFileName(Application.ExecutablePath), ".ini"));
            File.WriteAllText(ini, "[GENERAL]\nCommentProgramID=Depot 7\n[SCANNER]\nThreadLimit=2\n");
            using (FormMain form = new FormMain()) {
                Assert.Equal("AETR Control - " + Program.DiscScannerDescription + ": Depot 7", form.Text);
                // THREADLIMIT is read by reflection, so renaming that field breaks this test only
                // at run time.
                Assert.Equal(2, TestApp.Field<int>(form, "THREADLIMIT"));
                Assert.Contains("Server=https://www.torbeza.example/", File.ReadAllText(ini));
                Assert.True(Directory.Exists(Path.Combine(data, "Scan", "Duplex")));
                // Single() throws unless the Log folder holds exactly one .log file, which relies
                // on APPDATA being new.
                string log = Directory.GetFiles(Path.Combine(data, "Log"), "*.log").Single();
                Assert.Contains("Program starting", File.ReadAllText(log));
            }
        }

        [Fact]
        public void IniFileReadsAndWritesThroughTheProfileApi()
        {
            string file = Path.Combine(TestApp.NewAppData(), "test.ini");
            myshared.IniFile ini = new myshared.IniFile(file);
            ini.SetValue("A", "Name", "Alpha");
            ini.SetValue("A", "On", true);
            ini.SetValue("B", "Count", 3);
            Assert.Equal("Alpha", ini.GetValue("A", "Name", ""));
            Assert.True(ini.GetValue("A", "On", false));
            Assert.Equal(3, ini.GetValue("B", "Count", 0));
            Assert.Equal("dflt", ini.GetValue("A", "Missing", "dflt"));
            ini.SetValue("A", "Name", "Beta");
            Assert.Equal("Beta", ini.GetValue("A", "Name", ""));
            ini.RemoveEntry("A", "On");
            Assert.False(ini.GetValue("A", "On", false));
            ini.RemoveSection("A");
            Assert.Equal("gone", ini.GetValue("A", "Name", "gone"));
            Assert.Equal(3, ini.GetValue("B", "Count", 0));
            ini.SetValue("B", "Flag", "yes");
            // Reading "yes" with a bool default is expected to throw FormatException rather than
            // return false.
            Assert.Throws<FormatException>(() => ini.GetValue("B", "Flag", false));
        }
    }
}
