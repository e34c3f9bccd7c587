using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Tools
{
    /// <summary>
    /// Shows and replaces the signature images stored for a form (dbo.signatures, by form id and
    /// signature type) through DBConnect's signature methods.
    /// </summary>
    public class ManageSignatures : OfficeForm
    {
        private readonly DBConnect database = new DBConnect();
        private NumericUpDown numericFormId;
        private NumericUpDown numericType;
        private PictureBox pictureSignature;
        private Button buttonShow;
        private Button buttonLoad;
        private Button buttonSave;
        private Label labelFormId;
        private Label labelType;
        private byte[] pendingImage;

        public ManageSignatures()
        {
            InitializeComponent();
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            pendingImage = null;
            byte[] image = database.GetSignature((int)numericFormId.Value, (int)numericType.Value);
            ShowImage(image);
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.png;*.jpg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                pendingImage = File.ReadAllBytes(dialog.FileName);
                ShowImage(pendingImage);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (pendingImage == null)
                return;
            int formId = (int)numericFormId.Value;
            int type = (int)numericType.Value;
            bool saved = database.CheckSignature(formId, type)
                ? database.UpdateSignature(formId, type, pendingImage)
                : database.InsertSignature(formId, type, pendingImage);
            MessageBox.Show(this, saved ? "The signature has been saved." : "The signature could not be saved.", Text);
            if (saved)
                pendingImage = null;
        }

        private void ShowImage(byte[] image)
        {
            if (pictureSignature.Image != null)
            {
                pictureSignature.Image.Dispose();
                pictureSignature.Image = null;
            }
            if (image == null || image.Length == 0)
                return;
            using (MemoryStream stream = new MemoryStream(image))
            {
                pictureSignature.Image = new Bitmap(Image.FromStream(stream));
            }
        }

        private void InitializeComponent()
        {
            labelFormId = new Label();
            labelType = new Label();
            numericFormId = new NumericUpDown();
            numericType = new NumericUpDown();
            buttonShow = new Button();
            buttonLoad = new Button();
            buttonSave = new Button();
            pictureSignature = new PictureBox();
            SuspendLayout();
            labelFormId.Location = new Point(8, 12);
            labelFormId.AutoSize = true;
            labelFormId.Text = "Form id";
            numericFormId.Location = new Point(64, 8);
            numericFormId.Maximum = int.MaxValue;
            labelType.Location = new Point(196, 12);
            labelType.AutoSize = true;
            labelType.Text = "Type";
            numericType.Location = new Point(236, 8);
            numericType.Maximum = int.MaxValue;
            buttonShow.Location = new Point(368, 6);
            buttonShow.Text = "Show";
            buttonShow.Click += new EventHandler(buttonShow_Click);
            buttonLoad.Location = new Point(448, 6);
            buttonLoad.Width = 90;
            buttonLoad.Text = "Load Image...";
            buttonLoad.Click += new EventHandler(buttonLoad_Click);
            buttonSave.Location = new Point(544, 6);
            buttonSave.Text = "Save";
            buttonSave.Click += new EventHandler(buttonSave_Click);
            pictureSignature.Location = new Point(8, 40);
            pictureSignature.Size = new Size(620, 240);
            pictureSignature.BorderStyle = BorderStyle.FixedSingle;
            pictureSignature.SizeMode = PictureBoxSizeMode.Zoom;
            pictureSignature.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            Controls.Add(labelFormId);
            Controls.Add(numericFormId);
            Controls.Add(labelType);
            Controls.Add(numericType);
            Controls.Add(buttonShow);
            Controls.Add(buttonLoad);
            Controls.Add(buttonSave);
            Controls.Add(pictureSignature);
            ClientSize = new Size(636, 290);
            Name = "ManageSignatures";
            Text = "Signatures";
            ResumeLayout(false);
        }
    }
}
