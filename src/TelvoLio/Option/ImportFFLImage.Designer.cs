using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Option
{
    public partial class ImportFFLImage
    {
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

        private IContainer components;
        private TelvoLio.DBConnect dbConnect = new TelvoLio.DBConnect(StringResources.GetString(10613));

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ImportFFLImage));
            buttonX1 = new DevComponents.DotNetBar.ButtonX();
            buttonX2 = new DevComponents.DotNetBar.ButtonX();
            pbFFLImage = new System.Windows.Forms.PictureBox();
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            panelEx2 = new DevComponents.DotNetBar.PanelEx();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((ISupportInitialize)pbFFLImage).BeginInit();
            panelEx2.SuspendLayout();
            panelEx1.SuspendLayout();
            SuspendLayout();
            buttonX1.Click += new EventHandler(buttonX1_Click);
            buttonX2.Click += new EventHandler(buttonX2_Click);
            Load += new EventHandler(ImportFFLImage_Load);
            buttonX1.AccessibleRole = AccessibleRole.PushButton;
            buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonX1.Location = new Point(IntConstants.GetFlag(32784), IntConstants.GetFlag(32788));
            buttonX1.Name = StringResources.GetString(196097);
            buttonX1.Size = new Size(IntConstants.GetFlag(32792), IntConstants.GetFlag(32796));
            buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            buttonX1.TabIndex = IntConstants.GetFlag(32804);
            buttonX1.Text = StringResources.GetString(196124);
            buttonX2.AccessibleRole = AccessibleRole.PushButton;
            buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonX2.Location = new Point(IntConstants.GetFlag(32816), IntConstants.GetFlag(32820));
            buttonX2.Name = StringResources.GetString(189828);
            buttonX2.Size = new Size(IntConstants.GetFlag(32824), IntConstants.GetFlag(32828));
            buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            buttonX2.TabIndex = IntConstants.GetFlag(32836);
            buttonX2.Text = StringResources.GetString(189853);
            pbFFLImage.Dock = DockStyle.Fill;
            pbFFLImage.Location = new Point(IntConstants.GetFlag(32844), IntConstants.GetFlag(32848));
            pbFFLImage.Name = "pbFFLImage";
            pbFFLImage.Size = new Size(501, 239);
            pbFFLImage.SizeMode = PictureBoxSizeMode.StretchImage;
            pbFFLImage.TabIndex = 5;
            pbFFLImage.TabStop = false;
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = IntConstants.GetFlag(32976);
            panelEx1.Controls.Add(buttonX1);
            panelEx1.Controls.Add(buttonX2);
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Bottom;
            panelEx1.Location = new Point(0, 263);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(501, 32);
            panelEx1.TabIndex = 4;
            panelEx2.CanvasColor = SystemColors.Control;
            panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panelEx2.Style.Alignment = StringAlignment.Center;
            panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx2.Style.GradientAngle = 90;
            panelEx2.Controls.Add(pbFFLImage);
            panelEx2.DisabledBackColor = Color.Empty;
            panelEx2.Dock = DockStyle.Fill;
            panelEx2.Location = new Point(0, -1);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new Size(501, 263);
            panelEx2.TabIndex = 6;
            ClientSize = new Size(501, 295);
            ControlBox = false;
            Controls.Add(panelEx1);
            Controls.Add(panelEx2);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = StringResources.GetString(196240);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)pbFFLImage).EndInit();
            panelEx2.ResumeLayout(false);
            panelEx2.PerformLayout();
            panelEx1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private PictureBox pbFFLImage;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private OpenFileDialog openFileDialog1;
    }
}
