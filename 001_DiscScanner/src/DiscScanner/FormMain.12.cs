using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        private void terminalIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemLanguageEnglish_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemLanguageMagyar_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemRoman_Click(object sender, EventArgs e)
        {
        }

        private void сербианToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void howDoIToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
        }

        private void aboutMScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemFastKeys_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void FormMain_KeyDown_1(object sender, KeyEventArgs e)
        {
        }
    }
}
