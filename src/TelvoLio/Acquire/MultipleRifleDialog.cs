/*
 * Shows a fixed, topmost dialog asking whether a sale covers multiple rifles, with the item's
 * details in disabled text boxes. The constructor fills those boxes and positions the form, and
 * either button leaves the answer in isMultipleRifle and closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Acquire
{
    public class MultipleRifleDialog : OfficeForm
    {
        /// <summary>
        /// Stays false unless Yes is clicked; Enter presses Yes through AcceptButton, Escape
        /// presses No through CancelButton.
        /// </summary>
        public bool isMultipleRifle = false;

        private IContainer components;
        private ReflectionLabel titleReflectionLabel;
        private ButtonX yesButton;
        private ButtonX noButton;
        private LabelX manufacturerLabel;
        private LabelX modelLabel;
        private LabelX serialLabel;
        private LabelX caliberLabel;
        private LabelX descriptionLabel;
        private TextBoxX manTextBox;
        private TextBoxX modelTextBox;
        private TextBoxX serialTextBox;
        private TextBoxX caliberTextBox;
        private TextBoxX descriptionTextBox;
        private TextBoxX skuTextBox;

        public MultipleRifleDialog(string man, string model, string serial, string caliber, string SKU, string description)
        {
            InitializeComponent();

            manTextBox.Text = man;
            modelTextBox.Text = model;
            serialTextBox.Text = serial;
            caliberTextBox.Text = caliber;
            descriptionTextBox.Text = description;
            // The SKU box is hidden, so this value is held but never shown.
            skuTextBox.Text = SKU;
            // Runs after InitializeComponent, whose manual StartPosition keeps the computed
            // location from being overridden.
            Utility.UI.FormPlacement.placeFormBasedOnCursorLocation(this, Screen.FromControl(this));
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            isMultipleRifle = true;
            this.Close();
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            isMultipleRifle = false;
            this.Close();
        }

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

        private void InitializeComponent()
        {
            this.titleReflectionLabel = new ReflectionLabel();
            this.yesButton = new ButtonX();
            this.noButton = new ButtonX();
            this.manufacturerLabel = new LabelX();
            this.modelLabel = new LabelX();
            this.serialLabel = new LabelX();
            this.caliberLabel = new LabelX();
            this.descriptionLabel = new LabelX();
            this.manTextBox = new TextBoxX();
            this.modelTextBox = new TextBoxX();
            this.serialTextBox = new TextBoxX();
            this.caliberTextBox = new TextBoxX();
            this.descriptionTextBox = new TextBoxX();
            this.skuTextBox = new TextBoxX();
            this.SuspendLayout();
            // 
            // titleReflectionLabel
            // 
            this.titleReflectionLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.titleReflectionLabel.Location = new Point(12, 12);
            this.titleReflectionLabel.Name = "titleReflectionLabel";
            this.titleReflectionLabel.ReflectionEnabled = false;
            this.titleReflectionLabel.Size = new Size(360, 50);
            this.titleReflectionLabel.TabIndex = 0;
            this.titleReflectionLabel.TabStop = false;
            this.titleReflectionLabel.Text = "<b><font size=\"+4\">Is this a multiple rifle sale?</font></b>";
            // 
            // yesButton
            // 
            this.yesButton.AccessibleRole = AccessibleRole.PushButton;
            this.yesButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.yesButton.Location = new Point(216, 230);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new Size(75, 23);
            this.yesButton.Style = eDotNetBarStyle.StyleManagerControlled;
            this.yesButton.TabIndex = 1;
            this.yesButton.Text = "Yes";
            this.yesButton.Click += new EventHandler(this.yesButton_Click);
            // 
            // noButton
            // 
            this.noButton.AccessibleRole = AccessibleRole.PushButton;
            this.noButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.noButton.DialogResult = DialogResult.Cancel;
            this.noButton.Location = new Point(297, 230);
            this.noButton.Name = "noButton";
            this.noButton.Size = new Size(75, 23);
            this.noButton.Style = eDotNetBarStyle.StyleManagerControlled;
            this.noButton.TabIndex = 2;
            this.noButton.Text = "No";
            this.noButton.Click += new EventHandler(this.noButton_Click);
            // 
            // manufacturerLabel
            // 
            this.manufacturerLabel.AutoSize = true;
            this.manufacturerLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.manufacturerLabel.Location = new Point(12, 72);
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.Size = new Size(70, 15);
            this.manufacturerLabel.TabIndex = 3;
            this.manufacturerLabel.Text = "Manufacturer:";
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = true;
            this.modelLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.modelLabel.Location = new Point(12, 98);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new Size(36, 15);
            this.modelLabel.TabIndex = 4;
            this.modelLabel.Text = "Model:";
            // 
            // serialLabel
            // 
            this.serialLabel.AutoSize = true;
            this.serialLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.serialLabel.Location = new Point(12, 124);
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Size = new Size(35, 15);
            this.serialLabel.TabIndex = 5;
            this.serialLabel.Text = "Serial:";
            // 
            // caliberLabel
            // 
            this.caliberLabel.AutoSize = true;
            this.caliberLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.caliberLabel.Location = new Point(12, 150);
            this.caliberLabel.Name = "caliberLabel";
            this.caliberLabel.Size = new Size(40, 15);
            this.caliberLabel.TabIndex = 6;
            this.caliberLabel.Text = "Caliber:";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.descriptionLabel.Location = new Point(12, 176);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(60, 15);
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = "Description:";
            // 
            // manTextBox
            // 
            this.manTextBox.Border.Class = "TextBoxBorder";
            this.manTextBox.Border.CornerType = eCornerType.Square;
            this.manTextBox.Enabled = false;
            this.manTextBox.Location = new Point(100, 70);
            this.manTextBox.Name = "manTextBox";
            this.manTextBox.Size = new Size(272, 20);
            this.manTextBox.TabIndex = 8;
            this.manTextBox.TabStop = false;
            // 
            // modelTextBox
            // 
            this.modelTextBox.Border.Class = "TextBoxBorder";
            this.modelTextBox.Border.CornerType = eCornerType.Square;
            this.modelTextBox.Enabled = false;
            this.modelTextBox.Location = new Point(100, 96);
            this.modelTextBox.Name = "modelTextBox";
            this.modelTextBox.Size = new Size(272, 20);
            this.modelTextBox.TabIndex = 9;
            this.modelTextBox.TabStop = false;
            // 
            // serialTextBox
            // 
            this.serialTextBox.Border.Class = "TextBoxBorder";
            this.serialTextBox.Border.CornerType = eCornerType.Square;
            this.serialTextBox.Enabled = false;
            this.serialTextBox.Location = new Point(100, 122);
            this.serialTextBox.Name = "serialTextBox";
            this.serialTextBox.Size = new Size(272, 20);
            this.serialTextBox.TabIndex = 10;
            this.serialTextBox.TabStop = false;
            // 
            // caliberTextBox
            // 
            this.caliberTextBox.Border.CornerType = eCornerType.Square;
            this.caliberTextBox.Enabled = false;
            this.caliberTextBox.Location = new Point(100, 148);
            this.caliberTextBox.Name = "caliberTextBox";
            this.caliberTextBox.Size = new Size(272, 20);
            this.caliberTextBox.TabIndex = 11;
            this.caliberTextBox.TabStop = false;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Border.Class = "TextBoxBorder";
            this.descriptionTextBox.Border.CornerType = eCornerType.Square;
            this.descriptionTextBox.Enabled = false;
            this.descriptionTextBox.Location = new Point(100, 174);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new Size(272, 20);
            this.descriptionTextBox.TabIndex = 12;
            this.descriptionTextBox.TabStop = false;
            // 
            // skuTextBox
            // 
            this.skuTextBox.Border.Class = "TextBoxBorder";
            this.skuTextBox.Border.CornerType = eCornerType.Square;
            this.skuTextBox.Enabled = false;
            this.skuTextBox.Location = new Point(100, 200);
            this.skuTextBox.Name = "skuTextBox";
            this.skuTextBox.Size = new Size(272, 20);
            this.skuTextBox.TabIndex = 13;
            this.skuTextBox.TabStop = false;
            this.skuTextBox.Visible = false;
            // 
            // MultipleRifleDialog
            // 
            this.AcceptButton = this.yesButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.noButton;
            this.ClientSize = new Size(384, 265);
            this.ControlBox = false;
            this.Controls.Add(this.skuTextBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.caliberTextBox);
            this.Controls.Add(this.serialTextBox);
            this.Controls.Add(this.modelTextBox);
            this.Controls.Add(this.manTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.caliberLabel);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.manufacturerLabel);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.titleReflectionLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "MultipleRifleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TitleText = "Multiple Rifle";
            this.Text = "Multiple Rifle";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
