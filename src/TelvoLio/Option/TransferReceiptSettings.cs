/*
 * A fixed dialog that edits seven company contact fields and previews a company logo kept in the
 * database. On load it reads the ProgramDirectory setting and either exports the logo to
 * company.png in that folder or loads it straight into the preview. It then fills the fields from
 * the settings store. Save writes the fields back under the same keys and closes the form, and
 * Resize Logo rescales stored image slot 1 and reloads the preview. The static CropImage helper
 * works only on file paths and shares no state with the form.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.GraphicsDB;
using TelvoLio.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MarkTextEnum = TelvoLio.Controls.MarkTextEnum;

namespace TelvoLio.Option
{
    public class TransferReceiptSettings : OfficeForm
    {
        private IContainer components;
        private PanelEx panelEx1;
        private TelvoLio.Controls.TextBoxBase txtName;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        private LabelX labelX7;
        private RichTextBoxEx txtPhone;
        private TelvoLio.Controls.TextBoxBase txtFax;
        private TelvoLio.Controls.TextBoxBase txtStreet;
        private TelvoLio.Controls.TextBoxBase txtZipCode;
        private TelvoLio.Controls.TextBoxBase txtCountry;
        private TelvoLio.Controls.TextBoxBase txtState;
        private ButtonX btnSave;
        private PictureBox picImage;
        private ButtonX btnSaveToDB;
        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// The single connection for "tblCompanyDB" that every ConfigIniFile read and write in this
        /// form passes, so all seven keys and ProgramDirectory go through the same store.
        /// </summary>
        DBConnect PdfFontProvider = new DBConnect("tblCompanyDB"); 

        public TransferReceiptSettings()
        {
            InitializeComponent();
            // The logo is applied after InitializeComponent because the form's controls must exist
            // first.
            CompanyInfo.SetLogo(this, CompanyInfo.GetLogo(this));
        }
        private void TransferReceiptSettings_Load(object sender, EventArgs e)
        {
            // A non-empty ProgramDirectory means the logo is first exported from the database to
            // company.png in that folder. An empty setting means the logo is loaded straight from
            // the database.
            string strDir = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "ProgramDirectory");
            if (!string.IsNullOrEmpty(strDir))
            {
                // CreateDirectory is called on the same ProgramDirectory key before company.png is
                // written under strDir.
                Utility.ConfigIniFile.CreateDirectory(PdfFontProvider, "ProgramDirectory");
                // One image object is fetched and used both for the export and for the preview,
                // always through slot index 1.
                ImageClass image = ImageData.GetImage("tblCompanyDB");
                // The picture box is filled only when the export succeeds. If it fails, no image
                // is shown.
                if (FilesIOHelper.SaveImageToLocalDirectory(image, 1, string.Format(@"{0}\company.png", strDir), ImageTypeEnum.Png))
                {
                    // The database logo is shown only for this exact folder path. Any other folder
                    // gets the default image.
                    if (string.Equals(strDir, @"C:\TelvoLio"))
                    {
                        picImage.Image = ImageData.LoadImage(image, 1, ImageTypeEnum.Png);
                    }
                    else
                    {
                        picImage.Image = global::FFLibrary.Images.Default;
                    }
                }
            }
            else
            {
                ImageClass image = ImageData.GetImage("tblCompanyDB");
                picImage.Image = ImageData.LoadImage(image, 1, ImageTypeEnum.Png);
            }
            // The fields are filled after either image branch, so they load whether the export
            // ran, failed or was skipped.
            MarkControl();
        }
        /// <summary>
        /// Fills the fields from the settings store. Any key that reads back empty is written as an
        /// empty string, so every key exists after the dialog opens.
        /// </summary>
        private void MarkControl()
        {
            txtName.Text = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "Company");
            if (string.IsNullOrEmpty(txtName.Text))
            {
                Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Company", string.Empty);
            }
            
            txtState.Text = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "State");
            if (string.IsNullOrEmpty(txtState.Text))
            {
                Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "State", string.Empty);
            }
            
            txtCountry.Text = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "Country");
            if (string.IsNullOrEmpty(txtCountry.Text))
            {
                Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Country", string.Empty);
            }
            
            txtZipCode.Text = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "Zip");
            if (string.IsNullOrEmpty(txtZipCode.Text))
            {
                Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Zip", string.Empty);
            }
            
            txtStreet.Text = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "Street");
            if (string.IsNullOrEmpty(txtStreet.Text))
            {
                Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Street", string.Empty);
            }
            
            txtFax.Text = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "Fax");
            if (string.IsNullOrEmpty(txtFax.Text))
            {
                Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Fax", string.Empty);
            }
            
            // txtPhone is a RichTextBoxEx with a 200x60 box and MaxLength 200, unlike the
            // single-line fields. Its Text can hold line breaks, and these reach the Phone key
            // unchanged.
            txtPhone.Text = Utility.ConfigIniFile.ReadSetting(PdfFontProvider, "Phone");
            if (string.IsNullOrEmpty(txtPhone.Text))
            {
                Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Phone", string.Empty);
            }
        }
        /// <summary>
        /// Writes all seven fields back, using the same key names that MarkControl reads.
        /// </summary>
        private void datatypehandle()
        {
            // The text is passed as entered, with no checks, so a cleared field overwrites its key
            // with an empty string.
            Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Company", txtName.Text);
            Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "State", txtState.Text);
            Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Country", txtCountry.Text);
            Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Zip", txtZipCode.Text);
            Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Street", txtStreet.Text);
            Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Fax", txtFax.Text);
            Utility.ConfigIniFile.WriteSetting(PdfFontProvider, "Phone", txtPhone.Text);
        }
        /// <summary>
        /// Scales the source so it covers the whole Width x Height box, then draws it from the
        /// top-left corner, so any overflow on the right or bottom is cut off. For example, a
        /// 200x100 source cropped to 100x100 gives scales 0.5 and 1.0; the larger, 1.0, wins, so
        /// the image is drawn 200x100 and only its left half is kept.
        /// </summary>
        public static void CropImage(int Width, int Height, string sourceFilePath, string saveFilePath)
        {
            float scaleWidth = 1;
            float scaleHeight = 1;
            int imgWidth = 0;
            int imgHeight = 0;
            // posX and posY stay 0, so the scaled image is always anchored at the top-left and any
            // overflow is cut only from the right or bottom.
            int posX = 0;
            int posY = 0;
            Bitmap tSourceImage = new Bitmap(sourceFilePath);
            imgWidth = tSourceImage.Width;
            imgHeight = tSourceImage.Height;
            // The float cast avoids integer division. With a 300 px source and a 100 px target,
            // the int result would be 0, but the float result is about 0.333.
            scaleWidth = Width / (float)imgWidth;
            scaleHeight = Height / (float)imgHeight;
            // Taking the larger ratio means the drawn image is never smaller than the target in
            // either direction. The same factor is used for both sides so the aspect ratio is
            // kept.
            scaleWidth = (scaleWidth >= scaleHeight) ? scaleWidth : scaleHeight;
            // A portrait example: a 150x300 source cropped to 100x100 gives 0.667 and 0.333. The
            // code keeps 0.667, so the image is drawn at 100x200 and only its top half stays.
            int imgARWidth = (int)Math.Round(imgWidth * scaleWidth);
            int imgARHeight = (int)Math.Round(imgHeight * scaleWidth);
            // The result bitmap is exactly Width x Height. Any part of the scaled rectangle beyond
            // these bounds is not drawn.
            using (Bitmap tResultImage = new Bitmap(Width, Height))
            {
                // The source's DPI is copied so the saved PNG keeps the same physical size as the
                // original.
                tResultImage.SetResolution(tSourceImage.HorizontalResolution, tSourceImage.VerticalResolution);
                using (Graphics g = Graphics.FromImage(tResultImage))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // The background is cleared to transparent so the PNG has no opaque fill
                    // behind the drawn image.
                    g.Clear(Color.Transparent);
                    // The source rectangle covers the whole source image and the destination
                    // rectangle has the scaled size, so GDI+ does the scaling during this single
                    // draw call.
                    g.DrawImage(tSourceImage, new Rectangle(posX, posY, imgARWidth, imgARHeight), new Rectangle(0, 0, imgWidth, imgHeight), GraphicsUnit.Pixel);
                    // The save runs after the draw and while the Graphics object is still open,
                    // and it writes PNG whatever extension saveFilePath has.
                    tResultImage.Save(saveFilePath, ImageFormat.Png);
                }
            }
        }
        /// <summary>
        /// Resizes the stored logo in slot 1 to 100x100, the same size as picImage, and then
        /// reloads it so the preview shows the stored result. The success flag from ResizeImage is
        /// not checked before the reload.
        /// </summary>
        private void btnSaveToDB_Click(object sender, EventArgs e)
        {
            // The image is fetched again on each click, so every resize starts from what is
            // currently stored in slot 1.
            ImageClass image = ImageData.GetImage("tblCompanyDB");
            Size imgSize = new Size(100, 100);
            bool blnView = TelvoLio.GraphicsDB.ImageData.ResizeImage(image, 1, imgSize, ImageTypeEnum.Png);
            picImage.Image = ImageData.LoadImage(image, 1, ImageTypeEnum.Png);
        }
        /// <summary>
        /// The fields are saved before Close so the values are stored when the dialog closes. With
        /// ControlBox off, this button is the only close path shown on the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            datatypehandle();
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. The child controls in the form's
            // Controls collection are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets up the layout. Labels sit at x=12 and their fields at x=100, with rows 28 px apart
        /// starting at y=12. The logo preview and Resize Logo sit in a right column at x=310, and
        /// Save is docked along the bottom. Each control is set up between the
        /// SuspendLayout/BeginInit and ResumeLayout/EndInit pairs, so layout runs once at the end
        /// instead of after every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new PanelEx();
            this.btnSaveToDB = new ButtonX();
            this.picImage = new PictureBox();
            this.btnSave = new ButtonX();
            this.labelX1 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX3 = new LabelX();
            this.labelX4 = new LabelX();
            this.labelX5 = new LabelX();
            this.labelX6 = new LabelX();
            this.labelX7 = new LabelX();
            this.txtPhone = new RichTextBoxEx();
            this.txtFax = new TelvoLio.Controls.TextBoxBase();
            this.txtStreet = new TelvoLio.Controls.TextBoxBase();
            this.txtZipCode = new TelvoLio.Controls.TextBoxBase();
            this.txtCountry = new TelvoLio.Controls.TextBoxBase();
            this.txtState = new TelvoLio.Controls.TextBoxBase();
            this.txtName = new TelvoLio.Controls.TextBoxBase();
            this.openFileDialog1 = new OpenFileDialog();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)this.picImage).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnSaveToDB);
            this.panelEx1.Controls.Add(this.picImage);
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.labelX6);
            this.panelEx1.Controls.Add(this.labelX7);
            this.panelEx1.Controls.Add(this.txtPhone);
            this.panelEx1.Controls.Add(this.txtFax);
            this.panelEx1.Controls.Add(this.txtStreet);
            this.panelEx1.Controls.Add(this.txtZipCode);
            this.panelEx1.Controls.Add(this.txtCountry);
            this.panelEx1.Controls.Add(this.txtState);
            this.panelEx1.Controls.Add(this.txtName);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(420, 285);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // btnSaveToDB
            // 
            this.btnSaveToDB.AccessibleRole = AccessibleRole.PushButton;
            this.btnSaveToDB.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSaveToDB.Location = new Point(310, 118);
            this.btnSaveToDB.Name = "btnSaveToDB";
            this.btnSaveToDB.Size = new Size(100, 23);
            this.btnSaveToDB.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveToDB.TabIndex = 8;
            this.btnSaveToDB.Text = "Resize Logo";
            this.btnSaveToDB.Click += new EventHandler(this.btnSaveToDB_Click);
            // 
            // picImage
            // 
            this.picImage.Location = new Point(310, 12);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(100, 100);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 9;
            this.picImage.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = AccessibleRole.PushButton;
            this.btnSave.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Location = new Point(0, 255);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(420, 30);
            this.btnSave.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(80, 18);
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "Company:";
            this.labelX1.TextAlignment = StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(12, 40);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(80, 18);
            this.labelX2.TabIndex = 11;
            this.labelX2.Text = "State:";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(12, 68);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(80, 18);
            this.labelX3.TabIndex = 12;
            this.labelX3.Text = "Country:";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Location = new Point(12, 96);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(80, 18);
            this.labelX4.TabIndex = 13;
            this.labelX4.Text = "Zip Code:";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX5.Location = new Point(12, 124);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new Size(80, 18);
            this.labelX5.TabIndex = 14;
            this.labelX5.Text = "Street:";
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX6.Location = new Point(12, 152);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new Size(80, 18);
            this.labelX6.TabIndex = 15;
            this.labelX6.Text = "Fax:";
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX7.Location = new Point(12, 180);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new Size(80, 18);
            this.labelX7.TabIndex = 16;
            this.labelX7.Text = "Phone:";
            // 
            // txtPhone
            // 
            this.txtPhone.BackgroundStyle.Class = "TextBoxBorder";
            this.txtPhone.BackgroundStyle.CornerType = eCornerType.Square;
            this.txtPhone.Location = new Point(100, 180);
            this.txtPhone.MaxLength = 200;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(200, 60);
            this.txtPhone.TabIndex = 6;
            // 
            // txtFax
            // 
            this.txtFax.Border.Class = "TextBoxBorder";
            this.txtFax.Border.CornerType = eCornerType.Square;
            this.txtFax.ButtonCustom.Tooltip = "";
            this.txtFax.ButtonCustom2.Tooltip = "";
            this.txtFax.Location = new Point(100, 152);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.PreventEnterBeep = true;
            this.txtFax.Size = new Size(200, 22);
            this.txtFax.TabIndex = 5;
            this.txtFax.MarkText = MarkTextEnum.None;
            // 
            // txtStreet
            // 
            this.txtStreet.Border.Class = "TextBoxBorder";
            this.txtStreet.Border.CornerType = eCornerType.Square;
            this.txtStreet.ButtonCustom.Tooltip = "";
            this.txtStreet.ButtonCustom2.Tooltip = "";
            this.txtStreet.Location = new Point(100, 124);
            this.txtStreet.MaxLength = 50;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.PreventEnterBeep = true;
            this.txtStreet.Size = new Size(200, 22);
            this.txtStreet.TabIndex = 4;
            this.txtStreet.MarkText = MarkTextEnum.None;
            // 
            // txtZipCode
            // 
            this.txtZipCode.Border.Class = "TextBoxBorder";
            this.txtZipCode.Border.CornerType = eCornerType.Square;
            this.txtZipCode.ButtonCustom.Tooltip = "";
            this.txtZipCode.ButtonCustom2.Tooltip = "";
            this.txtZipCode.Location = new Point(100, 96);
            this.txtZipCode.MaxLength = 50;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.PreventEnterBeep = true;
            this.txtZipCode.Size = new Size(200, 22);
            this.txtZipCode.TabIndex = 3;
            this.txtZipCode.MarkText = MarkTextEnum.None;
            // 
            // txtCountry
            // 
            this.txtCountry.Border.Class = "TextBoxBorder";
            this.txtCountry.Border.CornerType = eCornerType.Square;
            this.txtCountry.ButtonCustom.Tooltip = "";
            this.txtCountry.ButtonCustom2.Tooltip = "";
            this.txtCountry.ControlType = TelvoLio.Controls.ControlTypeEnum.Number;
            this.txtCountry.Location = new Point(100, 68);
            this.txtCountry.MaxLength = 50;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.PreventEnterBeep = true;
            this.txtCountry.Size = new Size(200, 22);
            this.txtCountry.TabIndex = 2;
            this.txtCountry.MarkText = MarkTextEnum.None;
            // 
            // txtState
            // 
            this.txtState.Border.Class = "TextBoxBorder";
            this.txtState.Border.CornerType = eCornerType.Square;
            this.txtState.ButtonCustom.Tooltip = "";
            this.txtState.ButtonCustom2.Tooltip = "";
            this.txtState.ControlType = TelvoLio.Controls.ControlTypeEnum.Number;
            this.txtState.Location = new Point(100, 40);
            this.txtState.MaxLength = 50;
            this.txtState.Name = "txtState";
            this.txtState.PreventEnterBeep = true;
            this.txtState.Size = new Size(200, 22);
            this.txtState.TabIndex = 1;
            this.txtState.MarkText = MarkTextEnum.None;
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = eCornerType.Square;
            this.txtName.ButtonCustom.Tooltip = "";
            this.txtName.ButtonCustom2.Tooltip = "";
            this.txtName.Location = new Point(100, 12);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.PreventEnterBeep = true;
            this.txtName.Size = new Size(200, 22);
            this.txtName.TabIndex = 0;
            this.txtName.MarkText = MarkTextEnum.None;
            // 
            // TransferReceiptSettings
            // 
            this.ClientSize = new Size(420, 285);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "TransferReceiptSettings";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.TransferReceiptSettings_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((ISupportInitialize)this.picImage).EndInit();
            this.ResumeLayout(false);
        }
    }
}
