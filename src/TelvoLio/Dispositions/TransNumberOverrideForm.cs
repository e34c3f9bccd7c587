/*
 * Shows a small dialog for entering a form sequence number of up to ten characters, which stays in
 * the public textBoxSequence after the Save button closes the form.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace TelvoLio.Dispositions
{
    public class TransNumberOverrideForm : OfficeForm
    {
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private LabelX labelX1;

        public TextBoxX textBoxSequence;

        private ButtonX buttonSave;

        public TransNumberOverrideForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the form cannot shrink below its designed size.
            MinimumSize = Size;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Save only closes the form; it neither validates the text nor sets a DialogResult.
            Close();
        }

        private void textBoxSequence_Click(object sender, EventArgs e)
        {
            // Every click clears the box, including text the user has already typed.
            textBoxSequence.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            labelX1 = new LabelX();
            textBoxSequence = new TextBoxX();
            buttonSave = new ButtonX();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(labelX1, 0, 0);
            tableLayoutPanel1.Controls.Add(textBoxSequence, 1, 0);
            tableLayoutPanel1.Controls.Add(buttonSave, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 22);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(50, 24);
            tableLayoutPanel1.TabIndex = 0;
            labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            labelX1.Dock = DockStyle.Left;
            labelX1.Location = new System.Drawing.Point(12, 12);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(209, 23);
            labelX1.TabIndex = 0;
            labelX1.Text = "Override form sequence number:";
            labelX1.TextAlignment = StringAlignment.Far;
            textBoxSequence.Border.Class = "TextBoxBorder";
            textBoxSequence.Border.CornerType = eCornerType.Square;
            textBoxSequence.Dock = DockStyle.Left;
            textBoxSequence.Location = new System.Drawing.Point(221, 12);
            textBoxSequence.MaxLength = 10;
            textBoxSequence.Name = "textBoxSequence";
            textBoxSequence.PreventEnterBeep = true;
            textBoxSequence.Size = new System.Drawing.Size(75, 22);
            textBoxSequence.TabIndex = 1;
            textBoxSequence.Click += new System.EventHandler(textBoxSequence_Click);
            buttonSave.AccessibleRole = AccessibleRole.PushButton;
            buttonSave.ColorTable = eButtonColor.OrangeWithBackground;
            tableLayoutPanel1.SetColumnSpan(buttonSave, 2);
            buttonSave.Cursor = Cursors.Hand;
            buttonSave.Dock = DockStyle.Right;
            buttonSave.Location = new System.Drawing.Point(167, 57);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(129, 30);
            buttonSave.Style = eDotNetBarStyle.Office2010;
            buttonSave.TabIndex = 0;
            buttonSave.Text = "&Save";
            buttonSave.Click += new System.EventHandler(buttonSave_Click);
            ClientSize = new System.Drawing.Size(432, 103);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            KeyPreview = true;
            Name = "TransNumberOverrideForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Override Transfer Number";
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
