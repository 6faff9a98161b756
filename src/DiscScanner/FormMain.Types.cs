/*
 * Declares nested data carriers and delegate signatures for the FormMain form. Each struct or
 * class only bundles values into public fields through its constructors, with no checks or
 * behaviour of its own. The delegates fix the parameter lists for callbacks that take disc
 * records, status text, progress values, exit codes or result strings. None of these types share
 * state with one another.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Because this is a struct, assigning or passing it copies both the status text reference
        /// and the thread id.
        /// </summary>
        struct ItemStatus
        {
            public string sStatus;
            public int idThread;

            public ItemStatus(string sStatus, int idThread)
            {
                this.sStatus = sStatus;
                this.idThread = idThread;
            }
        };

        /// <summary>
        /// Pairs a timestamp with two enum values from csharptest.ClassAETR. The fields stay public
        /// and writable after construction.
        /// </summary>
        class SimpleAetrEvent
        {
            public DateTime dddIdopont;
            public csharptest.ClassAETR.type_of_events dddTypeOfEvent;
            public csharptest.ClassAETR.type_of_event_code dddTypeOfEventCode;
            public SimpleAetrEvent(DateTime dddIdopont, csharptest.ClassAETR.type_of_events dddTypeOfEvent, csharptest.ClassAETR.type_of_event_code dddTypeOfEventCode)
            {
                this.dddIdopont = dddIdopont;
                this.dddTypeOfEvent = dddTypeOfEvent;
                this.dddTypeOfEventCode = dddTypeOfEventCode;
            }
        }

        public delegate void StartApplicationCallback();
        public delegate void SetControlParent(DiscINFO discinfo);
        public delegate void EnablePANELSCallback(DiscINFO discinfo);
        public delegate void DeleteDiskCallback(DiscINFO discinfo);
        public delegate void SetStatusCallback(string sStatus, int idThread);
        public delegate void RepaintDisksCallback();
        public delegate void RawLogCallback(int thread, String msg_datetime, string msg_text);
        public delegate void ScanEndedCallback(int exitcode);
        public delegate void PaperDetectCallback(int exitcode);
        public delegate void SetUploadProgressCallback(DiscINFO discinfo, double dProgress);
        public delegate void SetPostponedCallback(DiscINFO discinfo, DiscDATA discdata, bool postponed);
        public delegate void EndINTERPRETERCallback(bool result, string message, bool silent);
        /// <summary>
        /// The string and colour arguments go together by position: the first string with the first
        /// colour, and the second string with the second colour.
        /// </summary>
        public delegate void DoAetrWorkerThreadEnd(string strDailyDrivingTime, string strMaxContinuouslyDriving, System.Drawing.Color colorDailyDrivingTime, System.Drawing.Color colorMaxContinuouslyDriving);

        /// <summary>
        /// The list is a non-generic ArrayList, so element types are not checked at compile time
        /// and each item must be cast when read.
        /// </summary>
        public class DoAetrWorkerThreadParams
        {
            public System.Collections.ArrayList list;
            public DateTime date;
            public DoAetrWorkerThreadParams(System.Collections.ArrayList list, DateTime date)
            {
                this.list = list;
                this.date = date;
            }
        }

        /// <summary>
        /// Three constructors cover three inputs: a bitmap file path, a bitmap with its source file
        /// name, or a bitmap with an image id and xml. Fields a constructor does not receive are
        /// set to "", except bitmap, which is null on the path-only overload.
        /// </summary>
        public class ParamsINTERPRETER
        {
            public string bmpfile;
            public System.Drawing.Bitmap bitmap;
            public string image_id;
            public string xml;
            public bool resize;
            public bool duplex;
            public string scanned;
            public string oribmpfile;
            public ParamsINTERPRETER(string scanned, string bmpfile, bool duplex, bool resize)
            {
                this.scanned = scanned;
                this.bmpfile = bmpfile;
                this.bitmap = null;
                this.image_id = "";
                this.xml = "";
                this.resize = resize;
                this.duplex = duplex;
                this.oribmpfile = "";
            }
            /// <summary>
            /// For example, new ParamsINTERPRETER(s, bmp, "a.bmp", false, true) leaves bmpfile,
            /// image_id and xml all set to "".
            /// </summary>
            public ParamsINTERPRETER(string scanned, Bitmap bitmap, string oribmpfile, bool duplex, bool resize)
            {
                this.scanned = scanned;
                this.bmpfile = "";
                this.bitmap = bitmap;
                this.image_id = "";
                this.xml = "";
                this.resize = resize;
                this.duplex = duplex;
                this.oribmpfile = oribmpfile;
            }
            public ParamsINTERPRETER(string scanned, Bitmap bitmap, bool duplex, string image_id, string xml, bool resize)
            {
                this.scanned = scanned;
                this.bmpfile = "";
                this.bitmap = bitmap;
                this.image_id = image_id;
                this.xml = xml;
                this.resize = resize;
                this.duplex = duplex;
                this.oribmpfile = "";
            }
        }

        /// <summary>
        /// mem is stored as an array reference, so the caller and any holder of this object share
        /// the same bytes.
        /// </summary>
        public class DiskUploadParams
        {
            public Thread thread;
            public DiscINFO discinfo;
            public byte[] mem;
            public string boundary;
            public string newline;
            public DiskUploadParams(Thread thread, DiscINFO discinfo, byte[] mem, string boundary, string newline)
            {
                this.thread = thread;
                this.discinfo = discinfo;
                this.mem = mem;
                this.boundary = boundary;
                this.newline = newline;
            }
        }
    }
}
