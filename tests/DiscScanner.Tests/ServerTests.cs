/*
 * Tests the main window's server requests against an HTTP listener that the constructor starts on
 * a free loopback port for each test, keeping its files under a fresh server folder. The requests
 * covered are disc upload, processing requests, raw disc download and return, name lists, updates
 * and proxy settings. PointAt rewrites the form's URL_ fields from the default server address to
 * the listener's. AddDisc saves a disc and registers it with the form, and Upload starts the
 * upload and waits for it to end. Assertions then read the listener's folder and the form's
 * private fields through reflection. xUnit builds a new instance for each test and disposes it
 * afterwards, so each test gets its own listener and folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DiscScanner.Tests
{
    /// <summary>
    /// The program's server requests against the server's stand-in (stubs/server) on a free
    /// loopback port.
    /// </summary>
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// The address prefix that PointAt replaces in every URL_ field. The proxy test also uses
        /// it as the target whose proxy it asks for.
        /// </summary>
        const string DefaultServer = "https://www.torbeza.example/";
        readonly string folder;
        readonly HttpListener server;
        readonly string url;

        public ServerTests()
        {
            folder = Path.Combine(TestApp.NewAppData(), "server");
            int port = FreePort();
            server = DiscServer.StandIn.Start(port, folder);
            url = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            // A test may already have closed the listener to cut the server off, so it is closed
            // only while still listening.
            if (server.IsListening) server.Close();
        }

        static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped again at once so
            // the HTTP listener can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The form's requests go to the given server, as the INI's Server setting makes them.
        /// </summary>
        static FormMain PointAt(FormMain form, string server)
        {
            // Reading Handle creates the window handle before the fields are changed.
            IntPtr handle = form.Handle;
            foreach (FieldInfo f in typeof(FormMain).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)) {
                string value = f.GetValue(form) as string;
                // Only string fields named URL_ whose value begins with the default server are
                // changed, and the rest of the address is kept. For example, the default server
                // followed by path p becomes url followed by p.
                if (f.Name.StartsWith("URL_") && value != null && value.StartsWith(DefaultServer)) f.SetValue(form, server + value.Substring(DefaultServer.Length));
            }
            return form;
        }

        static ArrayList Discs(FormMain form)
        {
            return TestApp.Field<ArrayList>(form, "listDiscINFO");
        }

        static DiscINFO AddDisc(FormMain form, string driver, DateTime start, int starttime, string imageid = "")
        {
            // Each disc gets a new folder from the form, a finish one day after its start, a fixed
            // vehicle, a blank 300x300 image and one driving record from 360 to 480. SaveToFile
            // writes it to that folder before it is handed to NewDiscINFO and SetParent.
            DiscDATA discdata = new DiscDATA { SavingPath = (string)TestApp.Call(form, "NewDiscFolder"), drivername = driver, startdate = start, starttime = starttime, finishdate = start.AddDays(1), vehicle1 = "ABC-123", ImageId = imageid, image = new Bitmap(300, 300) };
            discdata.records.Add(new Shaping2.Record { start = 360, end = 480, type = Shaping2.EventTypes.Driving });
            discdata.SaveToFile(true);
            DiscINFO discinfo = (DiscINFO)TestApp.Call(form, "NewDiscINFO", discdata);
            TestApp.Call(form, "SetParent", discinfo);
            return discinfo;
        }

        static void Upload(FormMain form, params DiscINFO[] discs)
        {
            // UploadDiscs returns 0 straight away while the upload goes on. The loop pumps
            // messages until every disc has either stopped uploading or left the list, or 60
            // seconds have passed.
            Assert.Equal(0, TestApp.Call(form, "UploadDiscs", discs, false));
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (discs.Any(d => d.uploading && Discs(form).Contains(d)) && DateTime.Now < limit) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        string[] StoredDiscs()
        {
            // Sorting by name keeps the order the same across calls.
            return Directory.GetDirectories(Path.Combine(folder, "discs")).OrderBy(d => d).ToArray();
        }

        [Fact]
        public void UploadedDiscsAreStoredAndLeaveTheListThenProcessingStarts()
        {
            using (FormMain form = PointAt(new FormMain(), url)) {
                Upload(form, AddDisc(form, "Kovacs Janos", new DateTime(2026, 12, 1), 360), AddDisc(form, "Szabo Eva", new DateTime(2026, 12, 1), 360));
                // Uploaded discs leave the list, and the listener keeps one folder per disc
                // holding image.png and a disc.txt of key=value lines.
                Assert.Empty(Discs(form));
                Assert.Equal(2, StoredDiscs().Length);
                foreach (string dir in StoredDiscs()) Assert.True(File.Exists(Path.Combine(dir, "image.png")));
                string data = string.Join("\n", StoredDiscs().Select(d => File.ReadAllText(Path.Combine(d, "disc.txt"))));
                Assert.Contains("drivername=Kovacs Janos\n", data);
                Assert.Contains("drivername=Szabo Eva\n", data);
                // A record line holds start;end;event, where the event is the form's own text for
                // driving.
                Assert.Contains("record=360;480;" + TestApp.Field<string>(form, "StrEventDRIVING") + "\n", data);
                // The vehicle of the last upload is remembered for automatic filling.
                Assert.Equal("ABC-123", TestApp.Field<string>(form, "AutomaticFilling_LastUploaded_LastVehicle"));

                // The first processing request reports the two stored discs and the second reports
                // none, so each disc is reported only once.
                Assert.Equal(2, TestApp.Call(form, "SendRequestProcessingDisks", ""));
                Assert.Equal(0, TestApp.Call(form, "SendRequestProcessingDisks", ""));
            }
        }

        [Fact]
        public void OverlappingOrUnsentDiscStaysWithTheReason()
        {
            using (FormMain form = PointAt(new FormMain(), url)) {
                Upload(form, AddDisc(form, "Kovacs Janos", new DateTime(2026, 12, 1), 360));
                // the next day's disc put in at the same time does not overlap; one put in earlier does
                Upload(form, AddDisc(form, "Kovacs Janos", new DateTime(2026, 12, 2), 360));
                // This disc has the same driver and day as the last upload, but a start time of
                // 300 instead of 360.
                DiscINFO overlapping = AddDisc(form, "Kovacs Janos", new DateTime(2026, 12, 2), 300);
                Upload(form, overlapping);
                Assert.Equal(2, StoredDiscs().Length);
                // The refused disc stays in the list with the server's reason in exceptioninfo,
                // uploadinfo set to 1 and a Refused label.
                Assert.Same(overlapping, Assert.Single(Discs(form)));
                Assert.Contains("overlaps disc 000001", overlapping.exceptioninfo);
                Assert.Equal(1, overlapping.uploadinfo);
                Assert.Equal("Refused", overlapping.label_upload.Text);

                // With the listener closed the request cannot go out. The disc stays listed,
                // uploadinfo becomes 2, and the upload warning window lists its reason as the
                // second of two entries.
                server.Close();
                Upload(form, overlapping);
                Assert.Same(overlapping, Assert.Single(Discs(form)));
                Assert.Equal(2, overlapping.uploadinfo);
                ListBox warnings = TestApp.Field<ListBox>(TestApp.Field<FormWarning>(form, "formwarning_upload"), "listBoxWarnings");
                Assert.Equal(2, warnings.Items.Count);
                Assert.Contains(overlapping.exceptioninfo, (string)warnings.Items[1]);
            }
        }

        [Fact]
        public void RawDiscsComeDownAndGoBack()
        {
            // Two raw discs, each a picture and an XML file, wait in the listener's raw folder.
            string raw = Path.Combine(folder, "raw");
            Directory.CreateDirectory(raw);
            foreach (string id in new[] { "R1", "R2" }) {
                DiscDrawing.DiscFile(raw, id + ".png");
                File.WriteAllText(Path.Combine(raw, id + ".xml"), "<disc id=\"" + id + "\"/>");
            }
            using (FormMain form = PointAt(new FormMain(), url)) {
                // DownloadRawDiscs returns how many discs it fetched and empties the raw folder.
                // Interpreting then lists them, each with the ImageId and xml it was downloaded
                // with.
                Assert.Equal(2, TestApp.Call(form, "DownloadRawDiscs"));
                Assert.Empty(Directory.GetFiles(raw));
                TestApp.Interpret(form);
                DiscDATA[] discs = Discs(form).Cast<DiscINFO>().Select(d => DiscDATA.LoadFromFile(d.SavingPath, false)).OrderBy(d => d.ImageId).ToArray();
                Assert.Equal(new[] { "R1", "R2" }, discs.Select(d => d.ImageId));
                Assert.Equal("<disc id=\"R2\"/>", discs[1].xml);

                // SendBackDisc takes R1 out of the list and puts its picture and XML back into the
                // raw folder. DeleteRawDisc returns true for R2, which stays listed, and nothing
                // lands in the out folder.
                TestApp.Call(form, "SendBackDisc", Discs(form).Cast<DiscINFO>().Single(d => d.ImageId == "R1"));
                Assert.True(TestApp.Call(form, "DeleteRawDisc", Discs(form).Cast<DiscINFO>().Single(d => d.ImageId == "R2")) is true);
                Assert.Equal("R2", Assert.Single(Discs(form).Cast<DiscINFO>()).ImageId);
                Assert.Equal(new[] { "R1.png", "R1.xml" }, Directory.GetFiles(raw).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Empty(Directory.GetFiles(Path.Combine(raw, "out")));
            }
        }

        [Fact]
        public void AddedAndServerDriversAreOfferedAfterARestart()
        {
            // The listener starts with one driver and one vehicle plate in its list files.
            File.WriteAllLines(Path.Combine(folder, "drivers.txt"), new[] { "Nagy Bela" });
            File.WriteAllLines(Path.Combine(folder, "lplates.txt"), new[] { "XYZ-987" });
            using (FormMain form = PointAt(new FormMain(), url)) {
                DataDiscScanner data = TestApp.Field<DataDiscScanner>(form, "DATA");
                // SendNewName returns null when the server adds the name, and a message containing
                // "already listed" for a name the server already holds.
                Assert.Null(TestApp.Call(form, "SendNewName", TestApp.Field<string>(form, "URL_AddDriver"), "Kiss Anna", data.Drivers));
                Assert.Contains("already listed", (string)TestApp.Call(form, "SendNewName", TestApp.Field<string>(form, "URL_AddDriver"), "Nagy Bela", data.Drivers));
            }
            // The server's file gains the new name after the existing one.
            Assert.Equal(new[] { "Nagy Bela", "Kiss Anna" }, File.ReadAllLines(Path.Combine(folder, "drivers.txt")));
            // Deleting the local driver list leaves the server as the only source of names for the
            // next form.
            File.Delete(Path.Combine(TestApp.DataFolder(Environment.GetEnvironmentVariable("APPDATA")), "Drivers.txt"));
            using (FormMain form = PointAt(new FormMain(), url)) {
                TestApp.Call(form, "LoadServerLists");
                DataDiscScanner data = TestApp.Field<DataDiscScanner>(form, "DATA");
                Assert.Equal(new[] { "Nagy Bela", "Kiss Anna" }, data.Drivers);
                Assert.Equal(new[] { "XYZ-987" }, data.Vehicles);
            }
            // A window that is not pointed at the listener still offers both names, read from the
            // local list that LoadServerLists wrote.
            using (FormMain form = new FormMain()) {
                Assert.Equal(new[] { "Nagy Bela", "Kiss Anna" }, TestApp.Field<DataDiscScanner>(form, "DATA").Drivers);
            }
        }

        [Fact]
        public void NewerVersionIsDownloaded()
        {
            Directory.CreateDirectory(Path.Combine(folder, "installer"));
            File.WriteAllBytes(Path.Combine(folder, "installer", "SetupDiscScanner.zip"), new byte[] { 80, 75, 5, 6 });
            using (FormMain form = PointAt(new FormMain(), url)) {
                // DownloadUpdate has one out parameter, so it is called through reflection with an
                // argument array that receives the version.
                object[] args = { null };
                File.WriteAllText(Path.Combine(folder, "installer", "version.txt"), "1.0.0.0");
                Assert.Equal("", typeof(FormMain).GetMethod("DownloadUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args));
                File.WriteAllText(Path.Combine(folder, "installer", "version.txt"), "1.0.1");
                string file = (string)typeof(FormMain).GetMethod("DownloadUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
                Assert.Equal("1.0.1", args[0]);
                Assert.Equal(new byte[] { 80, 75, 5, 6 }, File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void ProxySettingsAreKeptEncryptedAndUsed()
        {
            using (FormMain form = new FormMain()) {
                // The proxy is saved by one window and read by a fresh one, so it must go through
                // the INI.
                TestApp.Call(form, "SaveProxySettings", true, "127.0.0.1:3128", "proxyuser", "secret", "");
            }
            try {
                using (FormMain form = new FormMain()) {
                    Assert.Equal("secret", TestApp.Field<string>(form, "PROXYPASSWORD"));
                    // The password reads back unchanged but does not appear as plain text in the
                    // INI, and the process-wide default proxy now uses port 3128.
                    Assert.DoesNotContain("secret", File.ReadAllText(TestApp.Field<string>(form, "FileAPPINI")));
                    Assert.Equal(3128, WebRequest.DefaultWebProxy.GetProxy(new Uri(DefaultServer)).Port);
                }
            } finally {
                // WebRequest.DefaultWebProxy is shared by the whole process, so the finally turns
                // the proxy off again for later tests.
                using (FormMain form = new FormMain()) TestApp.Call(form, "SaveProxySettings", false, "", "", "", "");
            }
            // With no proxy, GetProxy returns the target address itself, which means a direct
            // connection.
            Assert.Equal(new Uri(DefaultServer), WebRequest.DefaultWebProxy.GetProxy(new Uri(DefaultServer)));
        }
    }
}
