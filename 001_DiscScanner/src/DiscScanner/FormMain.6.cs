using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        private void ToolStripMenuItemMark24_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItemMark06_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItemMark12_Click_1(object sender, EventArgs e)
        {
        }

        private void clearPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemMarkStartPoint_Click(object sender, EventArgs e)
        {
        }

        private void memorizeDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void setOfMemorizedDiscToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteBackSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void frontSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void rearSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bothSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void loadTesztPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
        }

        private void createInfoImagesToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
        }
    }
}
