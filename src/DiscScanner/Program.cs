using System;
using System.Windows.Forms;

namespace DiscScanner
{
    static class Program
    {
        /// <summary>
        /// Names this program's folder under "AETR Control" in the user's application data.
        /// </summary>
        public static readonly string DiscScannerDescription = "DiscScanner";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
