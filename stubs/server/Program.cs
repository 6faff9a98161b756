/*
 * Stand-in for the company's disc server that DiscScanner talks to (INI [GENERAL] Server). The
 * real server cannot be had; this small program answers the same 14 requests (and the scanner's
 * duplex test page) with real storage in a folder, so uploading, raw discs, drivers and vehicles,
 * processing and updates can be used and tested.
 *
 *   mono DiscServer.exe <port> <folder>      listens on http://127.0.0.1:<port>/ until stopped
 *
 * and the program's INI has Server=http://127.0.0.1:<port>/ in [GENERAL].
 *
 * Request format (written with the client, FormMain.Server.cs):
 * - A POST body is multipart/form-data (CRLF lines), text fields in UTF-8. Paths ending in "/"
 *   take an id after it: the terminal id (ProgramID) or a raw disc's image id.
 * - The answer is UTF-8 text (the installer: the zip file). Status 200: done, the body is the
 *   answer. Any other status: refused, the body is the reason for the user (400 bad request,
 *   404 not there, 409 overlapping disc or name already listed).
 *
 * POST disk-precheck       the disc's fields (below): "OK", or 409 when the same driver has a
 *                          stored disc whose period overlaps this disc's
 * POST analog-upload       the disc's fields and the files "image" (the disc's picture) and, for
 *                          a two-sided disc, "backside"; checked as disk-precheck, then stored in
 *                          discs/<id>/ (disc.txt, image.png, backside.png); answers <id>. With an
 *                          "imageid" (a raw disc) that raw disc is done and leaves raw/out/.
 *     disc fields: termid, imageid, scanned, drivername, crew (the client's crew/alone text),
 *     startdate, finishdate (yyyy-MM-dd, empty when not set), starttime (HH:mm), vehicle1-3,
 *     trailer1-3, startodometer1-3, finishodometer1-3, startlocation1-3, finishlocation1-3,
 *     startcountry1-3, finishcountry1-3, remarks, emptydisc, calcdistance, one "record" per
 *     activity ("start;end;activity", minutes of the disc's clock and the client's activity
 *     text) and one "specialevent" per special event ("minute;end;type;country").
 *     A disc's period: from startdate + starttime to the end of finishdate, 24 hours at most.
 * GET  drivers/            the drivers, one name a line (drivers.txt)
 * GET  lplates/            the vehicles, one number plate a line (lplates.txt)
 * POST drivers/send        fields termid, name: the driver joins drivers.txt
 * POST lplate/send         fields termid, name: the number plate joins lplates.txt
 * POST scanjob/<termid>    starts processing the discs the terminal uploaded that are in no job
 *                          yet: scanjobs/<n>.txt lists them, each disc gets job.txt; answers
 *                          their number
 * GET  rawcount/<termid>   the number of raw discs waiting in raw/
 * GET  raw/<termid>        the first waiting raw disc by name, three lines: its image id, its XML
 *                          (raw/<id>.xml, may be missing) in Base64, its picture (raw/<id>.png)
 *                          in Base64; 404 when none waits
 * POST rawconfirm/<id>     the terminal has taken raw disc <id>: it moves to raw/out/
 * POST rawback/<id>        the terminal sends it back: it waits in raw/ again
 * POST rawdelete/<id>      the terminal deleted it: it is removed from raw/out/
 * GET  program-version/scanner          the latest version (installer/version.txt)
 * GET  installer/SetupDiscScanner.zip   its installer (installer/SetupDiscScanner.zip)
 * GET  duplex_testpage.bmp            the scanner's duplex test page (duplex_testpage.bmp)
 *
 * Raw discs are placed by copying <id>.png (and <id>.xml) into <folder>/raw/, a new version by
 * writing installer/version.txt and installer/SetupDiscScanner.zip. Each request is logged on
 * the console.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DiscServer
{
    public static class StandIn
    {
        static readonly object Lock = new object();
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        static void Main(string[] args)
        {
            if (args.Length != 2) {
                Console.Error.WriteLine("usage: DiscServer.exe <port> <folder>");
                Environment.Exit(2);
            }
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/, data in " + Path.GetFullPath(args[1]));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves the folder on 127.0.0.1:port until the listener is closed.
        /// </summary>
        public static HttpListener Start(int port, string folder)
        {
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() => {
                while (true) {
                    HttpListenerContext context;
                    try {
                        context = listener.GetContext();
                    } catch (Exception) {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ => Serve(context, folder));
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        class Refusal : Exception
        {
            public int Status;
            public Refusal(int status, string reason) : base(reason) { Status = status; }
        }

        class Part
        {
            public string Name, FileName;
            public byte[] Data;
            public string Text { get { return Encoding.UTF8.GetString(Data); } }
        }

        static void Serve(HttpListenerContext context, string folder)
        {
            HttpListenerRequest request = context.Request;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath.TrimStart('/'));
            int status = 200;
            byte[] answer;
            try {
                MemoryStream body = new MemoryStream();
                request.InputStream.CopyTo(body);
                lock (Lock) answer = Answer(folder, request.HttpMethod == "POST", path, request.ContentType, body.ToArray());
            } catch (Refusal r) {
                status = r.Status;
                answer = Encoding.UTF8.GetBytes(r.Message);
            } catch (Exception ex) {
                status = 500;
                answer = Encoding.UTF8.GetBytes(ex.Message);
            }
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + request.HttpMethod + " /" + path + " " + status);
            try {
                context.Response.StatusCode = status;
                context.Response.ContentType = status == 200 && path.EndsWith(".zip") ? "application/zip" : status == 200 && path.EndsWith(".bmp") ? "image/bmp" : "text/plain; charset=utf-8";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            } catch (Exception) {
            }
        }

        static byte[] Answer(string folder, bool post, string path, string contentType, byte[] body)
        {
            string raw = Path.Combine(folder, "raw");
            string rawout = Path.Combine(raw, "out");
            int slash = path.IndexOf('/');
            string endpoint = slash < 0 ? path : path.Substring(0, slash + 1);
            string id = slash < 0 ? "" : path.Substring(slash + 1);
            string text;
            if (post && path == "disk-precheck") {
                CheckOverlap(folder, Parts(contentType, body));
                text = "OK";
            } else if (post && path == "analog-upload") {
                text = Upload(folder, Parts(contentType, body));
            } else if (!post && path == "drivers/") {
                text = string.Join("\n", ReadList(folder, "drivers.txt"));
            } else if (!post && path == "lplates/") {
                text = string.Join("\n", ReadList(folder, "lplates.txt"));
            } else if (post && path == "drivers/send") {
                text = AddToList(folder, "drivers.txt", Value(Parts(contentType, body), "name"));
            } else if (post && path == "lplate/send") {
                text = AddToList(folder, "lplates.txt", Value(Parts(contentType, body), "name"));
            } else if (!post && path == "program-version/scanner") {
                text = ReadFile(Path.Combine(folder, "installer", "version.txt"), "No version is published.").Trim();
            } else if (!post && (path == "installer/SetupDiscScanner.zip" || path == "duplex_testpage.bmp")) {
                string file = Path.Combine(folder, path);
                if (!File.Exists(file)) throw new Refusal(404, "No such file is published.");
                return File.ReadAllBytes(file);
            } else if (id.IndexOfAny(new[] { '/', '\\' }) >= 0 || id.Contains("..")) {
                throw new Refusal(400, "Not a valid id: " + id);
            } else if (post && endpoint == "scanjob/") {
                text = ScanJob(folder, id);
            } else if (!post && endpoint == "rawcount/") {
                text = Waiting(raw).Length.ToString();
            } else if (!post && endpoint == "raw/") {
                string[] waiting = Waiting(raw);
                if (waiting.Length == 0) throw new Refusal(404, "No raw disc is waiting.");
                string xml = Path.ChangeExtension(waiting[0], ".xml");
                text = Path.GetFileNameWithoutExtension(waiting[0]) + "\n" + Convert.ToBase64String(File.Exists(xml) ? File.ReadAllBytes(xml) : new byte[0]) + "\n" + Convert.ToBase64String(File.ReadAllBytes(waiting[0])) + "\n";
            } else if (post && endpoint == "rawconfirm/") {
                text = MoveRaw(raw, rawout, id);
            } else if (post && endpoint == "rawback/") {
                text = MoveRaw(rawout, raw, id);
            } else if (post && endpoint == "rawdelete/") {
                text = MoveRaw(rawout, null, id);
            } else {
                throw new Refusal(404, "No such request: " + (post ? "POST /" : "GET /") + path);
            }
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// The parts of a multipart/form-data body, in their order.
        /// </summary>
        static List<Part> Parts(string contentType, byte[] body)
        {
            Match b = Regex.Match(contentType ?? "", "boundary=\"?([^\";]+)");
            if (!b.Success) throw new Refusal(400, "A multipart/form-data body is expected.");
            string boundary = "--" + b.Groups[1].Value;
            // Latin-1 maps each byte to one character, so text positions are byte positions.
            string text = Latin1.GetString(body);
            List<Part> parts = new List<Part>();
            int pos = text.IndexOf(boundary);
            while (pos >= 0 && pos + boundary.Length + 2 <= text.Length && text.Substring(pos + boundary.Length, 2) == "\r\n") {
                int start = pos + boundary.Length + 2;
                int headEnd = text.IndexOf("\r\n\r\n", start);
                int next = text.IndexOf("\r\n" + boundary, start);
                if (headEnd < 0 || next < 0 || headEnd > next) throw new Refusal(400, "The multipart/form-data body is cut.");
                string head = Encoding.UTF8.GetString(Latin1.GetBytes(text.Substring(start, headEnd - start)));
                Part part = new Part { Name = Attribute(head, "name"), FileName = Attribute(head, "filename"), Data = new byte[next - headEnd - 4] };
                Buffer.BlockCopy(body, headEnd + 4, part.Data, 0, part.Data.Length);
                parts.Add(part);
                pos = next + 2;
            }
            return parts;
        }

        static string Attribute(string head, string name)
        {
            Match m = Regex.Match(head, "\\b" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        static string Value(List<Part> parts, string name)
        {
            Part part = parts.FirstOrDefault(p => p.Name == name && p.FileName == null);
            return part == null ? "" : part.Text.Trim();
        }

        static string ReadFile(string file, string missing)
        {
            if (!File.Exists(file)) throw new Refusal(404, missing);
            return File.ReadAllText(file, Encoding.UTF8);
        }

        static List<string> ReadList(string folder, string file)
        {
            string path = Path.Combine(folder, file);
            return File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).Select(l => l.Trim()).Where(l => l != "").ToList() : new List<string>();
        }

        static string AddToList(string folder, string file, string name)
        {
            if (name == "") throw new Refusal(400, "No name is given.");
            List<string> list = ReadList(folder, file);
            if (list.Contains(name, StringComparer.OrdinalIgnoreCase)) throw new Refusal(409, name + " is already listed.");
            list.Add(name);
            File.WriteAllLines(Path.Combine(folder, file), list, Encoding.UTF8);
            return "OK";
        }

        /// <summary>
        /// The fields of a stored disc, the first value of each.
        /// </summary>
        static Dictionary<string, string> StoredFields(string dir)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "disc.txt"), Encoding.UTF8)) {
                int eq = line.IndexOf('=');
                if (eq > 0 && !fields.ContainsKey(line.Substring(0, eq))) fields[line.Substring(0, eq)] = Regex.Replace(line.Substring(eq + 1), "\\\\(.)", m => m.Value == "\\n" ? "\n" : m.Value == "\\r" ? "\r" : m.Groups[1].Value);
            }
            return fields;
        }

        static bool Period(Func<string, string> field, out DateTime from, out DateTime to)
        {
            DateTime start, finish;
            TimeSpan time;
            from = to = DateTime.MinValue;
            if (!DateTime.TryParseExact(field("startdate"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out start)) return false;
            if (!DateTime.TryParseExact(field("finishdate"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out finish)) return false;
            if (!TimeSpan.TryParseExact(field("starttime"), "hh\\:mm", CultureInfo.InvariantCulture, out time)) time = TimeSpan.Zero;
            from = start + time;
            to = finish.AddDays(1) < from.AddDays(1) ? finish.AddDays(1) : from.AddDays(1);
            return to > from;
        }

        static string[] StoredDiscs(string folder)
        {
            string discs = Path.Combine(folder, "discs");
            return Directory.Exists(discs) ? Directory.GetDirectories(discs).OrderBy(d => d, StringComparer.Ordinal).ToArray() : new string[0];
        }

        static void CheckOverlap(string folder, List<Part> parts)
        {
            string driver = Value(parts, "drivername");
            DateTime from, to, storedFrom, storedTo;
            if (driver == "" || !Period(k => Value(parts, k), out from, out to)) return;
            foreach (string dir in StoredDiscs(folder)) {
                Dictionary<string, string> stored = StoredFields(dir);
                Func<string, string> field = k => stored.ContainsKey(k) ? stored[k].Trim() : "";
                if (string.Equals(field("drivername"), driver, StringComparison.OrdinalIgnoreCase) && Period(field, out storedFrom, out storedTo) && from < storedTo && storedFrom < to) {
                    throw new Refusal(409, string.Format(CultureInfo.InvariantCulture, "The disc overlaps disc {0} of {1}, already stored for {2:yyyy-MM-dd HH:mm} - {3:yyyy-MM-dd HH:mm}.", Path.GetFileName(dir), driver, storedFrom, storedTo));
                }
            }
        }

        static string Upload(string folder, List<Part> parts)
        {
            if (!parts.Any(p => p.Name == "image" && p.FileName != null)) throw new Refusal(400, "The disc's picture is missing.");
            CheckOverlap(folder, parts);
            string id = (StoredDiscs(folder).Length + 1).ToString("D6");
            string dir = Path.Combine(folder, "discs", id);
            Directory.CreateDirectory(dir);
            StringBuilder sb = new StringBuilder();
            foreach (Part part in parts) {
                if (part.FileName != null) {
                    File.WriteAllBytes(Path.Combine(dir, Regex.Replace(part.Name, "[^A-Za-z0-9]", "") + Path.GetExtension(Path.GetFileName(part.FileName))), part.Data);
                } else {
                    sb.Append(part.Name).Append('=').Append(part.Text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n")).Append('\n');
                }
            }
            File.WriteAllText(Path.Combine(dir, "disc.txt"), sb.ToString(), Encoding.UTF8);
            string imageid = Value(parts, "imageid");
            if (imageid != "" && File.Exists(Path.Combine(folder, "raw", "out", Path.GetFileName(imageid) + ".png"))) MoveRaw(Path.Combine(folder, "raw", "out"), null, Path.GetFileName(imageid));
            return id;
        }

        static string ScanJob(string folder, string termid)
        {
            List<string> ids = new List<string>();
            foreach (string dir in StoredDiscs(folder)) {
                if (!File.Exists(Path.Combine(dir, "job.txt")) && StoredFields(dir).TryGetValue("termid", out string t) && t == termid) ids.Add(Path.GetFileName(dir));
            }
            if (ids.Count > 0) {
                string jobs = Path.Combine(folder, "scanjobs");
                Directory.CreateDirectory(jobs);
                string job = (Directory.GetFiles(jobs).Length + 1).ToString("D6");
                File.WriteAllLines(Path.Combine(jobs, job + ".txt"), new[] { "termid=" + termid }.Concat(ids));
                foreach (string id in ids) File.WriteAllText(Path.Combine(folder, "discs", id, "job.txt"), job);
            }
            return ids.Count.ToString();
        }

        static string[] Waiting(string raw)
        {
            return Directory.Exists(raw) ? Directory.GetFiles(raw, "*.png").OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0];
        }

        /// <summary>
        /// Moves raw disc id (its picture and XML) from one folder to another, or deletes it when
        /// to is null.
        /// </summary>
        static string MoveRaw(string from, string to, string id)
        {
            if (!File.Exists(Path.Combine(from, id + ".png"))) throw new Refusal(404, "Raw disc " + id + " is not there.");
            if (to != null) Directory.CreateDirectory(to);
            foreach (string ext in new[] { ".png", ".xml" }) {
                string file = Path.Combine(from, id + ext);
                if (!File.Exists(file)) continue;
                if (to == null) {
                    File.Delete(file);
                } else {
                    if (File.Exists(Path.Combine(to, id + ext))) File.Delete(Path.Combine(to, id + ext));
                    File.Move(file, Path.Combine(to, id + ext));
                }
            }
            return "OK";
        }
    }
}
