using System;
using System.Net;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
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
            }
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
