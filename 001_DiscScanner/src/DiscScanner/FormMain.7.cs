using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shows the records of actDiscDATA in the list and on the disc picture.
        /// </summary>
        private void ShowRecords()
        {
        }

        private void change_to_driving_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void change_to_work_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void change_to_availability_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void change_to_rest_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void insert_driving_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void insert_work_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void insert_availability_ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void insert_rest_ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        private void delete_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteall_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void merge_with_next_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void merge_with_prev_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void modify_time_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void insertOutOfScopeBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteOutOfScopeBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void insertOutOfScopeEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteOutOfScopeEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void insertShiftBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteShiftBeginToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void insertShiftEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteShiftEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void undo_last_state_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void load_original_state_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void contextMenuStripRecords_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void listViewRecords_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
        }

        private void listViewRecords_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
        }

        private void listViewRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void listViewRecords_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void listViewRecords_Enter(object sender, EventArgs e)
        {
        }

        private void listViewRecords_Leave(object sender, EventArgs e)
        {
        }

        private void pictureBoxDisk_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void pictureBoxDisk_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBoxDisk_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pictureBoxDisk_MouseDown_1(object sender, MouseEventArgs e)
        {
        }

        private void pictureBoxDisk_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void timerMouseMove_Tick(object sender, EventArgs e)
        {
        }

        private void timerHideCountry_Tick(object sender, EventArgs e)
        {
        }

        private void panelSpeed_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panelSpeed_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void panelSpeed_MouseEnter(object sender, EventArgs e)
        {
        }

        private void panelSpeed_MouseLeave(object sender, EventArgs e)
        {
        }

        private void panelSpeed_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
    }
}
