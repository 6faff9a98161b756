/*
 * Builds and owns the set of six Windows Forms controls that show one scanned image as a 106-pixel
 * thumbnail in a vertical list, with date, text and number labels and an upload progress bar or
 * status label laid over it. A caller constructs it with its mouse handlers and context menu, then
 * calls SetParent to put every control on a panel and SetPos to place the group at a row. The Set
 * methods change label text and styling afterwards, and Dispose releases the controls together.
 * The upload and path fields are plain public state that the shown methods never read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DiscScanner
{
    public class DiscINFO : IDisposable
    {
        public PictureBox picturebox;
        public ProgressBar progressbar;
        public Label label_upload;
        public Label label_info1;
        public Label label_info2;
        public Label label_number;

        public bool uploading;
        public int uploadinfo;

        public string SavingPath = "";
        public string Scanned = "";
        public string ImageId = "";
        public string exceptioninfo = "";

        public DiscINFO(
            string SavingPath,
            string ImageId,
            string Scanned,
            Bitmap bitmap,
            MouseEventHandler OnMouseDownPicture,
            MouseEventHandler OnMouseDoubleClickPicture,
            ContextMenuStrip contextMenuStripPicture,
            MouseEventHandler OnMouseDownLabel
        )
        {
            this.SavingPath = SavingPath;
            this.Scanned = Scanned;
            this.ImageId = ImageId;

            // PictureBox
            picturebox = new PictureBox();
            picturebox.Width = 106;
            picturebox.Height = 106;
            picturebox.Left = 3;
            picturebox.Margin = new System.Windows.Forms.Padding(0);
            picturebox.Padding = new System.Windows.Forms.Padding(1);
            picturebox.BorderStyle = BorderStyle.FixedSingle;
            picturebox.Cursor = Cursors.Hand;
            picturebox.SizeMode = PictureBoxSizeMode.StretchImage;
            // The picture box gets its own clone of the bitmap, so the caller may dispose its
            // bitmap afterwards; Dispose later frees this clone.
            picturebox.Image = (Bitmap)bitmap.Clone();
            picturebox.MouseDown += OnMouseDownPicture;
            // The double-click handler is optional: when it is null, none of the five clickable
            // controls react to double-clicks.
            if (OnMouseDoubleClickPicture != null)
            {
                picturebox.MouseDoubleClick += OnMouseDoubleClickPicture;
            }
            picturebox.ContextMenuStrip = contextMenuStripPicture;

            // Uploading progressbar
            progressbar = new ProgressBar();
            progressbar.Width = 96;
            progressbar.Height = 17;
            // With the picture box at Left 3, the bar spans x 8 to 104, inside the box's 3 to 109
            // edges.
            progressbar.Left = picturebox.Left + 5;
            progressbar.Visible = false;

            // Uploaded label
            label_upload = new Label();
            label_upload.AutoSize = false;
            label_upload.Width = 96;
            label_upload.Height = 17;
            label_upload.Left = picturebox.Left + 5;
            label_upload.BackColor = Color.Moccasin;
            label_upload.ForeColor = Color.Maroon;
            label_upload.Font = new Font(label_upload.Font, FontStyle.Bold);
            label_upload.BorderStyle = BorderStyle.FixedSingle;
            label_upload.TextAlign = ContentAlignment.MiddleCenter;
            label_upload.Cursor = Cursors.Hand;
            // Only this label takes the separate label mouse-down handler; the info and number
            // labels forward mouse-down to the picture handler, so clicking them acts like
            // clicking the thumbnail.
            label_upload.MouseDown += OnMouseDownLabel;
            if (OnMouseDoubleClickPicture != null)
            {
                label_upload.MouseDoubleClick += OnMouseDoubleClickPicture;
            }
            label_upload.Visible = false;
            
            // info label 1
            label_info1 = new Label();
            // AutoSize lets each label's width follow its text.
            label_info1.AutoSize = true;
            label_info1.Height = 17;
            label_info1.Left = picturebox.Left + 3;
            label_info1.Font = new Font(label_info1.Font, FontStyle.Bold);
            label_info1.BorderStyle = BorderStyle.None;
            label_info1.TextAlign = ContentAlignment.MiddleLeft;
            label_info1.Visible = true;
            label_info1.Cursor = Cursors.Hand;
            label_info1.MouseDown += OnMouseDownPicture;
            if (OnMouseDoubleClickPicture != null)
            {
                label_info1.MouseDoubleClick += OnMouseDoubleClickPicture;
            }
            label_info1.Text = "";

            // info label 2
            label_info2 = new Label();
            label_info2.AutoSize = true;
            label_info2.Height = 17;
            label_info2.Left = picturebox.Left + 3;
            label_info2.Font = new Font(label_info2.Font, FontStyle.Bold);
            label_info2.BorderStyle = BorderStyle.None;
            label_info2.TextAlign = ContentAlignment.MiddleLeft;
            label_info2.Cursor = Cursors.Hand;
            label_info2.Visible = true;
            label_info2.MouseDown += OnMouseDownPicture;
            if (OnMouseDoubleClickPicture != null)
            {
                label_info2.MouseDoubleClick += OnMouseDoubleClickPicture;
            }
            label_info2.Text = "";

            // number label
            label_number = new Label();
            label_number.AutoSize = true;
            label_number.Height = 17;
            label_number.Left = picturebox.Left + 3;
            label_number.Font = new Font(label_number.Font, FontStyle.Bold);
            label_number.BorderStyle = BorderStyle.None;
            label_number.TextAlign = ContentAlignment.MiddleRight;
            label_number.Cursor = Cursors.Hand;
            label_number.Visible = true;
            label_number.MouseDown += OnMouseDownPicture;
            if (OnMouseDoubleClickPicture != null)
            {
                label_number.MouseDoubleClick += OnMouseDoubleClickPicture;
            }
            label_number.Text = "";
        }

        public void SetPos(int index, int dy)
        {
            // Rows are 109 pixels apart, 106 for the box plus a 3-pixel gap, and dy shifts the
            // whole list. For example, index 2 with dy -50 puts the box at 171, info1 at 174,
            // info2 at 188, the bar and upload label at 256 and the number at 260, all inside the
            // box's 171 to 277 span.
            picturebox.Top = 3 + 109 * index + dy;
            label_info1.Top = picturebox.Top + 3;
            label_info2.Top = picturebox.Top + 17;
            // The progress bar and upload label share one slot; the constructor hides both, and
            // callers choose which one to show.
            progressbar.Top = picturebox.Top + 85;
            label_upload.Top = picturebox.Top + 85;
            label_number.Top = picturebox.Top + 89;
        }

        /// <summary>
        /// Both SetParent and SetPos must be called before the thumbnail shows correctly; SetParent
        /// only attaches the controls and does not position them.
        /// </summary>
        public void SetParent(Panel parent)
        {
            picturebox.Parent = parent;

            label_info1.Parent = parent;
            label_info2.Parent = parent;
            label_number.Parent = parent;
            progressbar.Parent = parent;
            label_upload.Parent = parent;

            // The labels and bar overlap the picture box, so each is raised above it; the upload
            // label comes last and ends up on top of the progress bar.
            label_info1.BringToFront();
            label_info2.BringToFront();
            label_number.BringToFront();
            progressbar.BringToFront();
            label_upload.BringToFront();
        }

        public void SetInfo1(DateTime datetime)
        {
            // The shared BaseDate serves as a no-date value and clears the label; any other date
            // is shown in the current culture's short date format.
            if (datetime != myshared.MyAetrDate.BaseDate)
            {
                label_info1.Text = datetime.ToShortDateString();
            }
            if (datetime == myshared.MyAetrDate.BaseDate)
            {
                label_info1.Text = "";
            }
        }

        public void SetInfo2(string str)
        {
            label_info2.Text = str;
        }

        public void SetNumber(int number)
        {
            label_number.Text = number.ToString();
        }

        /// <summary>
        /// Postponed items show their number in dark goldenrod instead of the normal control text
        /// color.
        /// </summary>
        public void SetPostponed(bool postponed)
        {
            if (postponed == false)
            {
                label_number.ForeColor = SystemColors.ControlText;
            }
            if (postponed == true)
            {
                label_number.ForeColor = Color.DarkGoldenrod;
            }
        }

        /// <summary>
        /// Duplex items get a single-line border around their number.
        /// </summary>
        public void SetDuplex(bool duplex)
        {
            if (duplex == false)
            {
                label_number.BorderStyle = BorderStyle.None;
            }
            if (duplex == true)
            {
                label_number.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// All six controls are disposed together, and the picture's own copy of the bitmap with
        /// them. Disposing a control in Windows Forms also removes it from its parent panel.
        /// </summary>
        public void Dispose()
        {
            picturebox.Image.Dispose();
            picturebox.Dispose();
            label_info1.Dispose();
            label_info2.Dispose();
            label_number.Dispose();
            progressbar.Dispose();
            label_upload.Dispose();
        }
    }
}
