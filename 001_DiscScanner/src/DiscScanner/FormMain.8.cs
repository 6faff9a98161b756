using System;
using System.Windows.Forms;

namespace DiscScanner
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shows the header data of actDiscDATA in panelData.
        /// </summary>
        private void ShowDiscDATA()
        {
        }

        private void ReloadPopUpComments()
        {
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
        }

        private void listBoxDropDown_DoubleClick(object sender, EventArgs e)
        {
        }

        private void listBoxDropDown_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void listBoxDropDown_Leave(object sender, EventArgs e)
        {
        }

        private void dateTimePickerStartDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dateTimePickerStartDate_Enter(object sender, EventArgs e)
        {
        }

        private void dateTimePickerStartDate_Leave(object sender, EventArgs e)
        {
        }

        private void dateTimePickerFinishDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dateTimePickerFinishDate_Enter(object sender, EventArgs e)
        {
        }

        private void dateTimePickerFinishDate_Leave(object sender, EventArgs e)
        {
        }

        private void dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void panelFinishDate_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void comboBoxTextChanged(object sender, EventArgs e)
        {
        }

        private void labelCrewMode_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxEmptyDisc_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void pictureBoxComment_Click(object sender, EventArgs e)
        {
        }

        private void addNewCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void modifyCommentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void basisOfLastUploadedToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void basisOfPreviousDiscToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void basisOfMemorizedToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void memorizeDiscToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void basisOfLastUploadedDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void basisOfPreviousDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void basisOfMemorizedDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void memDiscToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemAutomaticFillingAll_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDataDrivers_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDataLocations_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDataVehicles_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemDataTrailers_Click(object sender, EventArgs e)
        {
        }
    }
}
