using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Starts the driving-time check of actDiscDATA's records.
        /// </summary>
        private void StartAetrWorker()
        {
        }

        private void pictureBoxFine_Click(object sender, EventArgs e)
        {
        }
    }
}
