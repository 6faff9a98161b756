using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DiscScanner.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsOnItsDataFolder()
        {
            string appdata;
            using (FormMain form = TestApp.NewForm(out appdata)) {
                string data = TestApp.DataFolder(appdata);
                string ini = Directory.GetFiles(data, "*.ini").Single();
                Assert.Contains("Server=https://www.torbeza.example/", File.ReadAllText(ini));
                Assert.True(Directory.Exists(Path.Combine(data, "Scan", "Duplex")));
                Assert.Contains("AETR Control - " + Program.DiscScannerDescription, form.Text);
                string log = Directory.GetFiles(Path.Combine(data, "Log"), "*.log").Single();
                Assert.Contains("Program starting", File.ReadAllText(log));
            }
        }
    }
}
