using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        private void SCANToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void timerDetectPaper_Tick(object sender, EventArgs e)
        {
        }

        private void selectScannerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void calibrateScannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void scanningOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void loadDuplexTestPageimageFromServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void loadDuplexTestPageimageFromUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
