using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        private void toolStripMenuItemLoadFromFile_Click(object sender, EventArgs e)
        {
        }

        private void contextMenuStripDisk_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void toolStripMenuItemDeleteSelected_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDeleteAll_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDeleteChart1_Click(object sender, EventArgs e)
        {
        }

        private void setPostponedToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void unsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void showPosToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem18_Click_1(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem19_Click_1(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDuplicateSelected_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDuplicateChart1_Click(object sender, EventArgs e)
        {
        }
    }
}
