using System;
using System.Drawing;
using System.Windows.Forms;

namespace DiscScanner
{
    /// <summary>
    /// The disc picture enlarged, with its records painted, in a window of its own beside the
    /// main window. The window owns the picture it shows.
    /// </summary>
    public class FormImage : Form
    {
        private PictureBox pictureBoxImage;

        public FormImage()
        {
            ClassStringResources RES = new ClassStringResources(GetType().Namespace);
            Text = RES.GetString(RES.TITLE_DISC_IMAGE);
            int size = Screen.PrimaryScreen.WorkingArea.Height - 40;
            ClientSize = new Size(size, size);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            KeyPreview = true;
            pictureBoxImage = new PictureBox();
            pictureBoxImage.Dock = DockStyle.Fill;
            pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxImage.BackColor = Color.White;
            // A double click or Escape closes the window again.
            pictureBoxImage.DoubleClick += delegate { Close(); };
            KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Controls.Add(pictureBoxImage);
        }

        /// <summary>
        /// Shows bitmap, which the window keeps and disposes with the one shown before.
        /// </summary>
        public void SetImage(Bitmap bitmap)
        {
            Image old = pictureBoxImage.Image;
            pictureBoxImage.Image = bitmap;
            if (old != null) old.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && pictureBoxImage.Image != null) {
                pictureBoxImage.Image.Dispose();
                pictureBoxImage.Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
