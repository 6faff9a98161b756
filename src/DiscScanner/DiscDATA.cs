using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace DiscScanner
{
    /// <summary>
    /// Everything one disc carries: its picture, the data of its header, its records and special
    /// events. A disc is kept in a folder of its own under the discs folder: the data in
    /// disc.txt ("key=value" lines, UTF-8), the picture in disc.png and the back side, when the
    /// disc has one, in back.png.
    /// </summary>
    public class DiscDATA
    {
        public enum SpecialTypes { Ferry, BorderCrossing, OutOfScopeBegin, OutOfScopeEnd, ShiftBegin, ShiftEnd }

        /// <summary>
        /// A special event on the disc: a ferry/train period from minute to end, or a point
        /// (end = minute); a border crossing names the country entered.
        /// </summary>
        public class SpecialEvent
        {
            public SpecialTypes type;
            public int minute;
            public int end;
            public string country = "";
        }

        public const string FileDATA = "disc.txt";
        public const string FileIMAGE = "disc.png";
        public const string FileBACKSIDE = "back.png";

        public string SavingPath = "";
        public string ImageId = "";
        public string Scanned = "";
        public string xml = "";

        public string drivername = "";
        public bool crew = false;
        public DateTime startdate = myshared.MyAetrDate.BaseDate;
        public DateTime finishdate = myshared.MyAetrDate.BaseDate;
        /// <summary>
        /// The time of day the disc was put in, in minutes; with startdate it places the disc's
        /// 24 hours.
        /// </summary>
        public int starttime = 0;
        public string vehicle1 = "", vehicle2 = "", vehicle3 = "";
        public string trailer1 = "", trailer2 = "", trailer3 = "";
        public string startodometer1 = "", startodometer2 = "", startodometer3 = "";
        public string finishodometer1 = "", finishodometer2 = "", finishodometer3 = "";
        public string startlocation1 = "", startlocation2 = "", startlocation3 = "";
        public string finishlocation1 = "", finishlocation2 = "", finishlocation3 = "";
        public string startcountry1 = "", startcountry2 = "", startcountry3 = "";
        public string finishcountry1 = "", finishcountry2 = "", finishcountry3 = "";
        public string remarks = "";
        public bool postponed = false;
        public bool emptydisc = false;
        public bool duplex = false;
        /// <summary>
        /// The distance read off the disc, in km; below zero when not read.
        /// </summary>
        public double calcdistance = -1;
        /// <summary>
        /// The speed read off the disc, one value a minute of the disc's clock, km/h; -1 where not
        /// read. Null when the disc has no speed curve.
        /// </summary>
        public int[] speed = null;

        public List<Shaping2.Record> records = new List<Shaping2.Record>();
        /// <summary>
        /// The records as the interpreter read them, for "Load original state".
        /// </summary>
        public List<Shaping2.Record> originalrecords = new List<Shaping2.Record>();
        public List<SpecialEvent> specialevents = new List<SpecialEvent>();
        /// <summary>
        /// Earlier states of the records, the latest on top, for "Undo last change". Kept while
        /// the disc is selected.
        /// </summary>
        public Stack<List<Shaping2.Record>> undo = new Stack<List<Shaping2.Record>>();

        public Bitmap image = null;

        /// <summary>
        /// Keeps the data, and with withimage also the picture, in the disc's folder.
        /// </summary>
        public void SaveToFile(bool withimage)
        {
            if (!Directory.Exists(SavingPath)) Directory.CreateDirectory(SavingPath);
            if (withimage && image != null) PicTools2.SaveBitmap(image, SavingPath + FileIMAGE, ImageFormat.Png);
            StringBuilder sb = new StringBuilder();
            foreach (System.Reflection.FieldInfo fi in typeof(DiscDATA).GetFields()) {
                if (fi.IsLiteral) continue;
                object v = fi.GetValue(this);
                if (v is string || v is bool || v is int || v is double) {
                    sb.Append(fi.Name).Append('=').Append(Escape(Convert.ToString(v, CultureInfo.InvariantCulture))).Append("\r\n");
                } else if (v is DateTime) {
                    sb.Append(fi.Name).Append('=').Append(((DateTime)v).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)).Append("\r\n");
                }
            }
            if (speed != null) sb.Append("speed=").Append(string.Join(",", speed)).Append("\r\n");
            foreach (Shaping2.Record r in records) sb.Append("record=").Append(r.start + ";" + r.end + ";" + r.type).Append("\r\n");
            foreach (Shaping2.Record r in originalrecords) sb.Append("originalrecord=").Append(r.start + ";" + r.end + ";" + r.type).Append("\r\n");
            foreach (SpecialEvent ev in specialevents) sb.Append("specialevent=").Append(ev.minute + ";" + ev.end + ";" + ev.type + ";" + Escape(ev.country)).Append("\r\n");
            File.WriteAllText(SavingPath + FileDATA, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Reads a disc back from its folder; the picture is read only when withimage is set.
        /// Keys that are not known are passed over.
        /// </summary>
        public static DiscDATA LoadFromFile(string SavingPath, bool withimage)
        {
            DiscDATA d = new DiscDATA();
            d.SavingPath = SavingPath;
            foreach (string line in File.ReadAllLines(SavingPath + FileDATA, Encoding.UTF8)) {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq);
                string raw = line.Substring(eq + 1);
                string value = Unescape(raw);
                string[] parts = raw.Split(';');
                if (key == "record") d.records.Add(ParseRecord(parts));
                else if (key == "originalrecord") d.originalrecords.Add(ParseRecord(parts));
                else if (key == "specialevent") d.specialevents.Add(new SpecialEvent { minute = int.Parse(parts[0]), end = int.Parse(parts[1]), type = (SpecialTypes)Enum.Parse(typeof(SpecialTypes), parts[2]), country = Unescape(parts[3]) });
                else if (key == "speed") d.speed = Array.ConvertAll(value.Split(','), int.Parse);
                else {
                    System.Reflection.FieldInfo fi = typeof(DiscDATA).GetField(key);
                    if (fi == null || fi.IsLiteral || key == "SavingPath") continue;
                    if (fi.FieldType == typeof(DateTime)) fi.SetValue(d, DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    else fi.SetValue(d, Convert.ChangeType(value, fi.FieldType, CultureInfo.InvariantCulture));
                }
            }
            if (withimage) d.LoadImage();
            return d;
        }

        public void LoadImage()
        {
            if (image == null && File.Exists(SavingPath + FileIMAGE)) image = PicTools2.LoadBitmap(SavingPath + FileIMAGE);
        }

        /// <summary>
        /// The data of another disc, as a copy that shares nothing with it.
        /// </summary>
        public DiscDATA Copy(string SavingPath)
        {
            DiscDATA d = (DiscDATA)MemberwiseClone();
            d.SavingPath = SavingPath;
            d.records = CopyRecords(records);
            d.originalrecords = CopyRecords(originalrecords);
            d.specialevents = specialevents.ConvertAll(ev => new SpecialEvent { type = ev.type, minute = ev.minute, end = ev.end, country = ev.country });
            d.undo = new Stack<List<Shaping2.Record>>();
            d.speed = speed == null ? null : (int[])speed.Clone();
            d.image = image == null ? null : (Bitmap)image.Clone();
            return d;
        }

        public static List<Shaping2.Record> CopyRecords(List<Shaping2.Record> list)
        {
            return list.ConvertAll(r => new Shaping2.Record { start = r.start, end = r.end, type = r.type });
        }

        private static Shaping2.Record ParseRecord(string[] parts)
        {
            return new Shaping2.Record { start = int.Parse(parts[0]), end = int.Parse(parts[1]), type = (Shaping2.EventTypes)Enum.Parse(typeof(Shaping2.EventTypes), parts[2]) };
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace(";", "\\s");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++) {
                if (s[i] == '\\' && i + 1 < s.Length) {
                    char c = s[++i];
                    sb.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c == 's' ? ';' : c);
                } else {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
