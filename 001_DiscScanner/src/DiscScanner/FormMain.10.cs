using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        private void SetProxyForHttpWebRequest()
        {
        }

        private void SendRequestProcessingDisks(string termid)
        {
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemUploadSelected_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemUploadAll_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemUploadChart1_Click(object sender, EventArgs e)
        {
        }

        private void timerStoring_Tick(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemGetRawDiscs_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemSendBackSelected_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemSendBackChart1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
        }

        private void buttonAddDriver_Click(object sender, EventArgs e)
        {
        }

        private void buttonAddVehicle_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
        }
    }
}
