using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using myshared;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        // The server's requests and answers are described at the top of stubs/server/Program.cs:
        // POST bodies are multipart/form-data, answers UTF-8 text; a status other than 200 is a
        // refusal whose text is the reason for the user.

        /// <summary>
        /// The server answered, but refused the request; the message is its reason.
        /// </summary>
        public class ServerRefusedException : Exception
        {
            public ServerRefusedException(string reason) : base(reason) { }
        }

        /// <summary>
        /// Raw discs are being fetched; Get raw discs does nothing until that ends.
        /// </summary>
        private bool RawDownloading = false;

        /// <summary>
        /// With the proxy switched on in the settings, every web request goes through it, with
        /// the stored credentials when a user name is given.
        /// </summary>
        private void SetProxyForHttpWebRequest()
        {
            if (PROXYENABLE == true && PROXYSERVER != "") {
                WebProxy proxy = new WebProxy(PROXYSERVER);
                if (PROXYUSERNAME != "") {
                    proxy.Credentials = new NetworkCredential(PROXYUSERNAME, PROXYPASSWORD, PROXYDOMAIN);
                }
                WebRequest.DefaultWebProxy = proxy;
            } else {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            }
        }

        #region --- Requests ---

        /// <summary>
        /// Sends one request and gives the answer's bytes: a GET without body, a POST with it.
        /// While the body is written, the progress goes to the disc's progress bar when a disc is
        /// given.
        /// </summary>
        private byte[] ServerRequest(string url, string boundary, byte[] body, DiscINFO discinfo)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = DEFAULT_REQUEST_TIMEOUT;
            request.ReadWriteTimeout = DEFAULT_REQUEST_TIMEOUT;
            try {
                if (body != null) {
                    request.Method = "POST";
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream()) {
                        for (int pos = 0; pos < body.Length; pos += 16384) {
                            stream.Write(body, pos, Math.Min(16384, body.Length - pos));
                            if (discinfo != null) BeginInvoke(new SetUploadProgressCallback(SetUploadProgress), discinfo, (double)Math.Min(body.Length, pos + 16384) / body.Length);
                        }
                    }
                }
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream()) {
                    MemoryStream answer = new MemoryStream();
                    stream.CopyTo(answer);
                    return answer.ToArray();
                }
            } catch (WebException ex) when (ex.Response != null) {
                using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8)) {
                    string reason = reader.ReadToEnd().Trim();
                    throw new ServerRefusedException(reason != "" ? reason : ex.Message);
                }
            }
        }

        private string ServerText(string url)
        {
            return Encoding.UTF8.GetString(ServerRequest(url, null, null, null)).Trim();
        }

        /// <summary>
        /// A POST of text fields only, or of nothing, as for the requests that name their object
        /// in the address.
        /// </summary>
        private string ServerPost(string url, List<KeyValuePair<string, string>> fields)
        {
            string boundary = NewBoundary();
            return Encoding.UTF8.GetString(ServerRequest(url, boundary, MultipartBody(boundary, "\r\n", fields, null), null)).Trim();
        }

        private static string NewBoundary()
        {
            return "----------" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// A multipart/form-data body: the text fields, then the files (field name, file name,
        /// content).
        /// </summary>
        private static byte[] MultipartBody(string boundary, string newline, List<KeyValuePair<string, string>> fields, List<Tuple<string, string, byte[]>> files)
        {
            MemoryStream ms = new MemoryStream();
            Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); };
            foreach (KeyValuePair<string, string> field in fields) {
                write("--" + boundary + newline + "Content-Disposition: form-data; name=\"" + field.Key + "\"" + newline + newline + field.Value + newline);
            }
            if (files != null) {
                foreach (Tuple<string, string, byte[]> file in files) {
                    write("--" + boundary + newline + "Content-Disposition: form-data; name=\"" + file.Item1 + "\"; filename=\"" + file.Item2 + "\"" + newline + "Content-Type: image/png" + newline + newline);
                    ms.Write(file.Item3, 0, file.Item3.Length);
                    write(newline);
                }
            }
            write("--" + boundary + "--" + newline);
            return ms.ToArray();
        }

        /// <summary>
        /// The text to show for a failed request: the server's reason, or why it was not reached.
        /// </summary>
        private string ServerErrorText(Exception ex)
        {
            return ex is ServerRefusedException ? ex.Message : string.Format(RES.GetString(RES.WARNING_SERVER_NOT_REACHED), ex.Message);
        }

        private void ShowServerResult(string error, string done)
        {
            if (error != null) {
                MessageBox.Show(error, APPHEADER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else {
                MessageBox.Show(done, APPHEADER, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private static List<KeyValuePair<string, string>> Fields(params string[] namesAndValues)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2) fields.Add(new KeyValuePair<string, string>(namesAndValues[i], namesAndValues[i + 1]));
            return fields;
        }

        #endregion

        #region --- Upload ---

        /// <summary>
        /// The fields a disc is checked and stored with. The activities and the crew mode travel
        /// as the texts of the program's language.
        /// </summary>
        private List<KeyValuePair<string, string>> UploadFields(DiscDATA discdata)
        {
            Func<DateTime, string> date = d => d == MyAetrDate.BaseDate ? "" : d.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            List<KeyValuePair<string, string>> fields = Fields("termid", TERMID, "imageid", discdata.ImageId, "scanned", discdata.Scanned,
                "drivername", discdata.drivername, "crew", discdata.crew ? StrModeCREW : StrModeALONE, "startdate", date(discdata.startdate),
                "starttime", Clock(discdata.starttime), "finishdate", date(discdata.finishdate));
            foreach (string name in new string[] { "vehicle", "trailer", "startodometer", "finishodometer", "startlocation", "finishlocation", "startcountry", "finishcountry" }) {
                for (int i = 1; i <= 3; i++) fields.Add(new KeyValuePair<string, string>(name + i, TabValue(discdata, name, i)));
            }
            fields.AddRange(Fields("remarks", discdata.remarks, "emptydisc", discdata.emptydisc ? "1" : "0", "calcdistance", discdata.calcdistance.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            foreach (Shaping2.Record r in discdata.records) fields.Add(new KeyValuePair<string, string>("record", r.start + ";" + r.end + ";" + EventText(r.type)));
            foreach (DiscDATA.SpecialEvent ev in discdata.specialevents) fields.Add(new KeyValuePair<string, string>("specialevent", ev.minute + ";" + ev.end + ";" + ev.type + ";" + ev.country));
            return fields;
        }

        /// <summary>
        /// Starts the upload of each disc given that is not being uploaded, each on its own
        /// thread. In scanner mode a disc needs its start date, finish date and vehicle 1 first;
        /// gives the number of discs left out for that. Automatic storing leaves postponed discs
        /// out too.
        /// </summary>
        private int UploadDiscs(IEnumerable discinfos, bool automatic)
        {
            if (!automatic && actDiscDATA != null) actDiscDATA.SaveToFile(false);
            int missing = 0;
            foreach (DiscINFO discinfo in discinfos) {
                if (discinfo.uploading) continue;
                try {
                    DiscDATA discdata = DiscDATA.LoadFromFile(discinfo.SavingPath, false);
                    if (automatic && discdata.postponed) continue;
                    if (SCANNERMODE && (discdata.startdate == MyAetrDate.BaseDate || discdata.finishdate == MyAetrDate.BaseDate || discdata.vehicle1.Trim() == "")) {
                        missing++;
                        continue;
                    }
                    byte[] mem = File.ReadAllBytes(discinfo.SavingPath + DiscDATA.FileIMAGE);
                    discinfo.uploading = true;
                    discinfo.exceptioninfo = "";
                    discinfo.label_upload.Visible = false;
                    discinfo.progressbar.Value = 0;
                    discinfo.progressbar.Visible = true;
                    Thread thread = new Thread(UploadWorkerThread);
                    thread.IsBackground = true;
                    SetCultureForThread(thread, CULTURENAME);
                    thread.Start(new DiskUploadParams(thread, discinfo, mem, NewBoundary(), "\r\n"));
                } catch (Exception ex) {
                    discinfo.uploadinfo = 2;
                    discinfo.exceptioninfo = ex.Message;
                    SetUploadProgress(discinfo, -1);
                }
            }
            return missing;
        }

        /// <summary>
        /// One disc's upload: checked against the discs already stored, then sent with its
        /// picture. A stored disc leaves the list; otherwise the reason shows on the disc, which
        /// stays.
        /// </summary>
        private void UploadWorkerThread(object o)
        {
            DiskUploadParams param = (DiskUploadParams)o;
            DiscINFO discinfo = param.discinfo;
            DiscDATA discdata = null;
            bool stored = false;
            try {
                discdata = DiscDATA.LoadFromFile(discinfo.SavingPath, false);
                List<KeyValuePair<string, string>> fields = UploadFields(discdata);
                ServerRequest(URL_CheckOverlap, param.boundary, MultipartBody(param.boundary, param.newline, fields, null), null);
                List<Tuple<string, string, byte[]>> files = new List<Tuple<string, string, byte[]>> { Tuple.Create("image", DiscDATA.FileIMAGE, param.mem) };
                if (discdata.duplex && File.Exists(discinfo.SavingPath + DiscDATA.FileBACKSIDE)) files.Add(Tuple.Create("backside", DiscDATA.FileBACKSIDE, File.ReadAllBytes(discinfo.SavingPath + DiscDATA.FileBACKSIDE)));
                string id = Encoding.UTF8.GetString(ServerRequest(URL_UploadDisk, param.boundary, MultipartBody(param.boundary, param.newline, fields, files), discinfo));
                RawLog("Disc uploaded: " + discinfo.SavingPath + " stored as " + id);
                stored = true;
            } catch (Exception ex) {
                discinfo.uploadinfo = ex is ServerRefusedException ? 1 : 2;
                discinfo.exceptioninfo = ServerErrorText(ex);
                RawLog("Upload failed: " + discinfo.SavingPath + " " + ex.Message);
            }
            try {
                if (stored) {
                    Invoke(new Action<DiscDATA>(SetLastUploaded), discdata);
                    Invoke(new DeleteDiskCallback(DeleteDisk), discinfo);
                } else {
                    Invoke(new SetUploadProgressCallback(SetUploadProgress), discinfo, -1.0);
                }
            } catch (ObjectDisposedException) {
            } catch (InvalidOperationException) {
            }
        }

        /// <summary>
        /// SetUploadProgressCallback target: the share of the disc written so far. Below zero the
        /// upload has ended without storing the disc: the reason shows on the disc and among the
        /// upload warnings.
        /// </summary>
        private void SetUploadProgress(DiscINFO discinfo, double dProgress)
        {
            if (discinfo.progressbar.IsDisposed) return;
            if (dProgress >= 0) {
                discinfo.progressbar.Value = (int)Math.Round(Math.Min(dProgress, 1) * 100);
                return;
            }
            discinfo.uploading = false;
            discinfo.progressbar.Visible = false;
            discinfo.label_upload.Text = RES.GetString(discinfo.uploadinfo == 1 ? RES.UPLOAD_REFUSED : RES.UPLOAD_FAILED);
            discinfo.label_upload.Visible = true;
            string name = (discinfo.label_info1.Text + " " + discinfo.label_info2.Text).Trim();
            if (name == "") name = Path.GetFileName(discinfo.SavingPath.TrimEnd('\\', '/'));
            if (formwarning_upload == null || formwarning_upload.IsDisposed) formwarning_upload = new FormWarning(RES.GetString(RES.WARNING_TITLE_UPLOAD));
            formwarning_upload.AddWarning(name + ": " + discinfo.exceptioninfo);
        }

        /// <summary>
        /// The uploaded disc's data is kept for "on the basis of the last uploaded disc", from
        /// the last vehicle it names.
        /// </summary>
        private void SetLastUploaded(DiscDATA discdata)
        {
            int tab = LastVehicleTab(discdata);
            AutomaticFilling_LastUploaded_DriverName = discdata.drivername;
            AutomaticFilling_LastUploaded_FinishDate = discdata.finishdate;
            AutomaticFilling_LastUploaded_FinishLocation = TabValue(discdata, "finishlocation", tab);
            AutomaticFilling_LastUploaded_LastVehicle = TabValue(discdata, "vehicle", tab);
            AutomaticFilling_LastUploaded_LastTrailer = TabValue(discdata, "trailer", tab);
            AutomaticFilling_LastUploaded_FinishOdometer = TabValue(discdata, "finishodometer", tab);
        }

        private void ShowMissingFields(int missing)
        {
            if (missing > 0) MessageBox.Show(RES.GetString(RES.WARNING_MANDATORY_FIELDS), APPHEADER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            toolStripMenuItemUploadSelected_Click(sender, e);
        }

        private void toolStripMenuItemUploadSelected_Click(object sender, EventArgs e)
        {
            if (actDiscINFO != null) ShowMissingFields(UploadDiscs(new DiscINFO[] { actDiscINFO }, false));
        }

        private void toolStripMenuItemUploadAll_Click(object sender, EventArgs e)
        {
            ShowMissingFields(UploadDiscs(listDiscINFO.ToArray(), false));
        }

        private void toolStripMenuItemUploadChart1_Click(object sender, EventArgs e)
        {
            if (contextDiscINFO != null) ShowMissingFields(UploadDiscs(new DiscINFO[] { contextDiscINFO }, false));
        }

        /// <summary>
        /// Automatic storing: each disc is tried once, as soon as it is complete. The selected
        /// disc waits, as its data may still be being typed; a refused or failed disc waits for
        /// the user's upload.
        /// </summary>
        private void timerStoring_Tick(object sender, EventArgs e)
        {
            List<DiscINFO> discs = new List<DiscINFO>();
            foreach (DiscINFO discinfo in listDiscINFO.ToArray()) {
                if (discinfo.uploadinfo == 0 && discinfo != actDiscINFO) discs.Add(discinfo);
            }
            UploadDiscs(discs, true);
        }

        #endregion

        #region --- Raw discs and processing ---

        /// <summary>
        /// Takes the raw discs waiting on the server, at most MAXDOWNRAW, into the interpreter's
        /// queue with their image id and XML, each confirmed to the server once it is here. Gives
        /// their number.
        /// </summary>
        private int DownloadRawDiscs()
        {
            int count = Math.Min(int.Parse(ServerText(URL_GetRawDiscCount + Uri.EscapeDataString(TERMID))), MAXDOWNRAW);
            for (int n = 0; n < count; n++) {
                Invoke(new SetStatusCallback(SetStatus), string.Format(RES.GetString(RES.INFO_GETTING_RAW), n + 1, count), Thread.CurrentThread.ManagedThreadId);
                string[] lines = ServerText(URL_GetRawDisc + Uri.EscapeDataString(TERMID)).Split('\n');
                string image_id = lines[0].Trim();
                string xml = Encoding.UTF8.GetString(Convert.FromBase64String(lines[1].Trim()));
                Bitmap bitmap;
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(lines[2].Trim()))) {
                    bitmap = PicTools2.LoadBitmap(ms);
                }
                try {
                    ServerPost(URL_ConfirmRawDisc + Uri.EscapeDataString(image_id), Fields("termid", TERMID));
                } catch {
                    bitmap.Dispose();
                    throw;
                }
                listInterpreterParams.Add(new ParamsINTERPRETER(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), bitmap, false, image_id, xml, true));
            }
            return count;
        }

        private void toolStripMenuItemGetRawDiscs_Click(object sender, EventArgs e)
        {
            if (RawDownloading) return;
            RawDownloading = true;
            Thread thread = new Thread(() => {
                int count = 0;
                string error = null;
                try {
                    count = DownloadRawDiscs();
                } catch (Exception ex) {
                    error = ServerErrorText(ex);
                    RawLog("Raw discs: " + ex.Message);
                }
                try {
                    Invoke(new SetStatusCallback(SetStatus), "", Thread.CurrentThread.ManagedThreadId);
                    BeginInvoke(new Action<int, string>(RawDiscsDownloaded), count, error);
                } catch (ObjectDisposedException) {
                } catch (InvalidOperationException) {
                }
            });
            thread.IsBackground = true;
            SetCultureForThread(thread, CULTURENAME);
            thread.Start();
        }

        private void RawDiscsDownloaded(int count, string error)
        {
            RawDownloading = false;
            StartINTERPRETER();
            if (error != null || count == 0) ShowServerResult(error, RES.GetString(RES.INFO_NO_RAW_DISC));
        }

        /// <summary>
        /// A raw disc goes back to the server, for another terminal, and leaves the list.
        /// </summary>
        private void SendBackDisc(DiscINFO discinfo)
        {
            if (discinfo == null || discinfo.ImageId == "" || discinfo.uploading) return;
            try {
                ServerPost(URL_BackRawDisc + Uri.EscapeDataString(discinfo.ImageId), Fields("termid", TERMID));
            } catch (Exception ex) {
                ShowServerResult(ServerErrorText(ex), null);
                return;
            }
            DeleteDisk(discinfo);
        }

        /// <summary>
        /// A raw disc deleted here is deleted on the server too. False when the server cannot be
        /// reached: the disc then stays, so it is not lost to both.
        /// </summary>
        private bool DeleteRawDisc(DiscINFO discinfo)
        {
            if (discinfo.ImageId == "") return true;
            try {
                ServerPost(URL_DeleteRawDisc + Uri.EscapeDataString(discinfo.ImageId), Fields("termid", TERMID));
            } catch (ServerRefusedException ex) {
                RawLog("Raw disc " + discinfo.ImageId + " not deleted on the server: " + ex.Message);
            } catch (Exception ex) {
                ShowServerResult(ServerErrorText(ex), null);
                return false;
            }
            return true;
        }

        private void toolStripMenuItemSendBackSelected_Click(object sender, EventArgs e)
        {
            SendBackDisc(actDiscINFO);
        }

        private void toolStripMenuItemSendBackChart1_Click(object sender, EventArgs e)
        {
            SendBackDisc(contextDiscINFO);
        }

        /// <summary>
        /// Asks the server to start processing the discs this terminal has uploaded; gives how
        /// many it took.
        /// </summary>
        private int SendRequestProcessingDisks(string termid)
        {
            return int.Parse(ServerPost(URL_ProcessingDisks + Uri.EscapeDataString(termid), Fields("termid", termid)));
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            string error = null;
            int count = 0;
            Cursor = Cursors.WaitCursor;
            try {
                count = SendRequestProcessingDisks(TERMID);
            } catch (Exception ex) {
                error = ServerErrorText(ex);
            }
            Cursor = Cursors.Default;
            ShowServerResult(error, string.Format(RES.GetString(RES.INFO_PROCESSING_STARTED), count));
        }

        #endregion

        #region --- Drivers and vehicles ---

        /// <summary>
        /// Brings the server's drivers and vehicles into the program's lists, which offer them in
        /// the data fields. Runs at start on its own thread; a failure is only logged.
        /// </summary>
        private void LoadServerLists()
        {
            try {
                string[] drivers = ServerText(URL_GetDrivers).Split('\n');
                string[] vehicles = ServerText(URL_GetVehicles).Split('\n');
                Invoke(new Action<string[], string[]>(AddServerLists), drivers, vehicles);
            } catch (Exception ex) {
                RawLog("Drivers and vehicles not read from the server: " + ex.Message);
            }
        }

        private void AddServerLists(string[] drivers, string[] vehicles)
        {
            foreach (string name in drivers) AddName(DATA.Drivers, name);
            foreach (string name in vehicles) AddName(DATA.Vehicles, name);
            DATA.Save();
        }

        private static void AddName(List<string> list, string name)
        {
            if (name.Trim() != "" && !list.Contains(name.Trim())) list.Add(name.Trim());
        }

        /// <summary>
        /// Sends a new name to one of the server's lists; once the server has it, the program's
        /// own list offers it too. Gives the reason when it was not taken, else null.
        /// </summary>
        private string SendNewName(string url, string name, List<string> list)
        {
            try {
                ServerPost(url, Fields("termid", TERMID, "name", name));
            } catch (Exception ex) {
                return ServerErrorText(ex);
            }
            AddName(list, name);
            DATA.Save();
            return null;
        }

        private void buttonAddDriver_Click(object sender, EventArgs e)
        {
            string name = textBoxDriverName.Text.Trim();
            if (name == "") return;
            ShowServerResult(SendNewName(URL_AddDriver, StoredDriverName(name), DATA.Drivers), string.Format(RES.GetString(RES.INFO_NAME_ADDED), name));
        }

        private void buttonAddVehicle_Click(object sender, EventArgs e)
        {
            string name = (sender == buttonAddVehicle2 ? textBoxVehicle2 : sender == buttonAddVehicle3 ? textBoxVehicle3 : textBoxVehicle1).Text.Trim();
            if (name == "") return;
            ShowServerResult(SendNewName(URL_AddVehicle, name, DATA.Vehicles), string.Format(RES.GetString(RES.INFO_NAME_ADDED), name));
        }

        #endregion

        #region --- Updates and proxy ---

        /// <summary>
        /// Asks the server for the latest version; one newer than this program is downloaded
        /// into the data folder. Gives the file, or "" when this program is up to date.
        /// </summary>
        private string DownloadUpdate(out string version)
        {
            version = ServerText(URL_GetLastVersion);
            if (new Version(version) <= Assembly.GetExecutingAssembly().GetName().Version) return "";
            string file = PathAPPDATA + Path.GetFileName(new Uri(URL_SetupZip).AbsolutePath);
            File.WriteAllBytes(file, ServerRequest(URL_SetupZip, null, null, null));
            return file;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string version, file;
            Cursor = Cursors.WaitCursor;
            try {
                file = DownloadUpdate(out version);
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                ShowServerResult(ServerErrorText(ex), null);
                return;
            }
            Cursor = Cursors.Default;
            if (file == "") {
                ShowServerResult(null, string.Format(RES.GetString(RES.INFO_UP_TO_DATE), version));
                return;
            }
            if (MessageBox.Show(string.Format(RES.GetString(RES.QUESTION_INSTALL_UPDATE), version, file), APPHEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            OpenWithSystem(Path.GetFullPath(file));
            QuestionFormClosing = false;
            Close();
        }

        /// <summary>
        /// Keeps new proxy settings, the credentials encrypted, and uses them from now on.
        /// </summary>
        private void SaveProxySettings(bool enable, string server, string username, string password, string domain)
        {
            PROXYENABLE = enable;
            PROXYSERVER = server;
            PROXYUSERNAME = username;
            PROXYPASSWORD = password;
            PROXYDOMAIN = domain;
            IniFile ini = new IniFile(FileAPPINI);
            ini.SetValue("NETWORK", "ProxyEnable", PROXYENABLE);
            ini.SetValue("NETWORK", "ProxyServer", PROXYSERVER);
            ini.SetValue("NETWORK", "ProxyUsername", DES.Encrypt(PROXYUSERNAME));
            ini.SetValue("NETWORK", "ProxyPassword", DES.Encrypt(PROXYPASSWORD));
            ini.SetValue("NETWORK", "ProxyDomain", DES.Encrypt(PROXYDOMAIN));
            SetProxyForHttpWebRequest();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            using (FormProxy form = new FormProxy(RES, PROXYENABLE, PROXYSERVER, PROXYUSERNAME, PROXYPASSWORD, PROXYDOMAIN)) {
                if (form.ShowDialog(this) != DialogResult.OK) return;
                SaveProxySettings(form.checkBoxEnable.Checked, form.textBoxServer.Text.Trim(), form.textBoxUsername.Text, form.textBoxPassword.Text, form.textBoxDomain.Text);
            }
        }

        #endregion
    }
}
