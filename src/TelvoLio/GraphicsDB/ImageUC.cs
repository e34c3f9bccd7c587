using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.GraphicsDB
{
    /// <summary>
    /// Image viewer control used by ImageForm (a table of image rows, paged with the arrow buttons)
    /// and by the scrap dialog (one image set through Image/SetImage). The delete button removes the
    /// shown row's image from the image database named by dbCatalog.
    /// </summary>
    public class ImageUC : UserControl
    {
        public string dbCatalog = "telvolio";
        public bool deletebutton = true;
        public ButtonX buttonXDelete;

        private PictureBox pictureBox;
        private ButtonX buttonPrevious;
        private ButtonX buttonNext;
        private Panel panelButtons;
        private DataTable imageIndex;
        private int position;

        public ImageUC()
        {
            InitializeComponent();
        }

        /// <summary>The image shown by SetImage.</summary>
        public Image Image { get; set; }

        /// <summary>The image rows paged through by SetInitialImage and the arrow buttons.</summary>
        public DataTable ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; position = 0; }
        }

        public void SetImage()
        {
            pictureBox.Image = Image;
            buttonXDelete.Visible = deletebutton && Image != null;
        }

        public void SetInitialImage()
        {
            position = 0;
            ShowRow();
        }

        private void ShowRow()
        {
            int count = imageIndex == null ? 0 : imageIndex.Rows.Count;
            Image = count == 0 ? null : RowImage(imageIndex.Rows[position]);
            SetImage();
            buttonPrevious.Enabled = position > 0;
            buttonNext.Enabled = position < count - 1;
        }

        // The picture of a row is its first byte[] column.
        private static Image RowImage(DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                if (row[column] is byte[] bytes && bytes.Length > 0)
                {
                    using (MemoryStream stream = new MemoryStream(bytes))
                        return new Bitmap(Image.FromStream(stream));
                }
            }
            return null;
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            if (position > 0)
            {
                position--;
                ShowRow();
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (imageIndex != null && position < imageIndex.Rows.Count - 1)
            {
                position++;
                ShowRow();
            }
        }

        private void buttonXDelete_Click(object sender, EventArgs e)
        {
            if (imageIndex == null || imageIndex.Rows.Count == 0 || !imageIndex.Columns.Contains("id"))
                return;
            if (MessageBox.Show(this, "Delete this image?", "Images", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            using (ImageClass images = new ImageClass(dbCatalog))
                images.DeleteImage(Convert.ToInt32(imageIndex.Rows[position]["id"]));
            imageIndex.Rows.RemoveAt(position);
            if (position >= imageIndex.Rows.Count && position > 0)
                position--;
            ShowRow();
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.panelButtons = new Panel();
            this.buttonPrevious = new ButtonX();
            this.buttonNext = new ButtonX();
            this.buttonXDelete = new ButtonX();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.Name = "pictureBox";
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 30;
            this.panelButtons.Name = "panelButtons";
            this.buttonPrevious.Text = "<";
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new Size(40, 24);
            this.buttonPrevious.Location = new Point(3, 3);
            this.buttonPrevious.Click += new EventHandler(this.buttonPrevious_Click);
            this.buttonNext.Text = ">";
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new Size(40, 24);
            this.buttonNext.Location = new Point(46, 3);
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            this.buttonXDelete.Text = "Delete";
            this.buttonXDelete.Name = "buttonXDelete";
            this.buttonXDelete.Size = new Size(60, 24);
            this.buttonXDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonXDelete.Location = new Point(this.Width - 63, 3);
            this.buttonXDelete.Visible = false;
            this.buttonXDelete.Click += new EventHandler(this.buttonXDelete_Click);
            this.panelButtons.Controls.Add(this.buttonPrevious);
            this.panelButtons.Controls.Add(this.buttonNext);
            this.panelButtons.Controls.Add(this.buttonXDelete);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.panelButtons);
            this.Name = "ImageUC";
            this.Size = new Size(300, 290);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
