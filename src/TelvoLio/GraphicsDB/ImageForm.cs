/*
 * Shows a table of images inside a single ImageUC control that fills the window and stays on top.
 * The constructor stores the table, passes it to the control as its ImageIndex, and then asks the
 * control to show its first image.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.GraphicsDB
{
    public class ImageForm : OfficeForm
    {
        public ImageForm(DataTable imagesDT)
        {
            // This call must come first because it creates imageUC1, which the next lines use.
            InitializeComponent();

            ImagesDT = imagesDT;

            // The table is handed to the control before SetInitialImage, so the control has rows
            // to show.
            imageUC1.ImageIndex = ImagesDT;

            SetInitialImage();
        }

        public DataTable ImagesDT
        {
            get { return _imagesDT; }
            set { _imagesDT = value; }
        }
        private DataTable _imagesDT;


        /// <summary>
        /// Set Initial Image
        /// </summary>
        public void SetInitialImage()
        {
            imageUC1.SetInitialImage();
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            //
            // imageUC1
            //
            this.imageUC1 = new TelvoLio.GraphicsDB.ImageUC();
            this.SuspendLayout();
            //
            // imageUC1
            //
            this.imageUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageUC1.ImageIndex = null;
            this.imageUC1.Location = new System.Drawing.Point(0, 0);
            this.imageUC1.Name = "imageUC1";
            this.imageUC1.Size = new System.Drawing.Size(302, 292);
            this.imageUC1.TabIndex = 0;
            //
            // ImageForm
            //
            this.ClientSize = new System.Drawing.Size(302, 292);
            this.Controls.Add(this.imageUC1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "ImageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImageForm";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ImageUC imageUC1;
        #endregion


    }
}
