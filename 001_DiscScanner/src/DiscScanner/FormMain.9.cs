using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        private void pictureBoxFine_Click(object sender, EventArgs e)
        {
        }
    }
}
