/*
 * A user control whose only child is a label docked along its top, drawn with a rounded, vertical
 * blue gradient and centered white text.
 */
namespace TelvoLio.Controls
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public class TableHeader : UserControl
    {
        private IContainer components;
        private DevComponents.DotNetBar.LabelX labelTable;
        public TableHeader()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the label is configured and added, then resumes without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTable = new DevComponents.DotNetBar.LabelX();
            base.SuspendLayout();
            this.labelTable.BackColor = Color.Transparent;
            this.labelTable.BackgroundStyle.BackColor = Color.FromArgb(89, 135, 214);
            this.labelTable.BackgroundStyle.BackColor2 = Color.FromArgb(0, 45, 150);
            this.labelTable.BackgroundStyle.BackColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
                new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(89, 135, 214), 0F),
                new DevComponents.DotNetBar.BackgroundColorBlend(Color.FromArgb(0, 45, 150), 1F)});
            this.labelTable.BackgroundStyle.BackColorGradientAngle = 90;
            this.labelTable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.labelTable.Dock = DockStyle.Top;
            this.labelTable.ForeColor = Color.White;
            this.labelTable.Location = new Point(0, 0);
            this.labelTable.Name = "labelTable";
            this.labelTable.Size = new Size(121, 21);
            this.labelTable.TabIndex = 0;
            this.labelTable.Text = "labelTable";
            this.labelTable.TextAlignment = StringAlignment.Center;
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.labelTable);
            base.Name = "TableHeader";
            base.Size = new Size(121, 168);
            base.ResumeLayout(false);
        }
    }
}
