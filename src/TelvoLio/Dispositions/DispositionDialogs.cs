using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The notice a completed disposition shows: a message over the transaction number given to it (labelMessage,
    /// labelMessage1, set by the caller), closed with OK. No designer part was shipped; this one holds the controls
    /// its callers use and the OK button.
    /// </summary>
    public class DisposeNotifier : OfficeForm
    {
        private IContainer components;
        public LabelX labelMessage;
        public LabelX labelMessage1;
        private ButtonX buttonOK;

        public DisposeNotifier()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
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
            components = new Container();
            labelMessage = new LabelX();
            labelMessage1 = new LabelX();
            buttonOK = new ButtonX();
            SuspendLayout();
            labelMessage.Location = new System.Drawing.Point(12, 12);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(360, 23);
            labelMessage.TabIndex = 0;
            labelMessage.TextAlignment = System.Drawing.StringAlignment.Center;
            labelMessage1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            labelMessage1.Location = new System.Drawing.Point(12, 41);
            labelMessage1.Name = "labelMessage1";
            labelMessage1.Size = new System.Drawing.Size(360, 32);
            labelMessage1.TabIndex = 1;
            labelMessage1.TextAlignment = System.Drawing.StringAlignment.Center;
            buttonOK.AccessibleRole = AccessibleRole.PushButton;
            buttonOK.ColorTable = eButtonColor.OrangeWithBackground;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(147, 85);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(90, 28);
            buttonOK.Style = eDotNetBarStyle.Office2010;
            buttonOK.TabIndex = 2;
            buttonOK.Text = "&OK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            AcceptButton = buttonOK;
            ClientSize = new System.Drawing.Size(384, 125);
            Controls.Add(labelMessage);
            Controls.Add(labelMessage1);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DisposeNotifier";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Disposition";
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// The transfer receipt's questions (the invoice number, the shipping and the transfer fee, typed with their
    /// currency sign, which the callers drop), closed with OK. No designer part was shipped; this one holds the
    /// boxes its callers read and the OK button.
    /// </summary>
    public class TransferReciept : OfficeForm
    {
        private IContainer components;
        public TextBoxX textBoxXInvoice;
        public TextBoxX textBoxXShipping;
        public TextBoxX textBoxXTransferFee;
        private LabelX labelInvoice;
        private LabelX labelShipping;
        private LabelX labelTransferFee;
        private ButtonX buttonOK;

        public TransferReciept()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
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
            components = new Container();
            labelInvoice = new LabelX();
            labelShipping = new LabelX();
            labelTransferFee = new LabelX();
            textBoxXInvoice = new TextBoxX();
            textBoxXShipping = new TextBoxX();
            textBoxXTransferFee = new TextBoxX();
            buttonOK = new ButtonX();
            SuspendLayout();
            Row(labelInvoice, textBoxXInvoice, "Invoice:", "textBoxXInvoice", 12, 0);
            Row(labelShipping, textBoxXShipping, "Shipping:", "textBoxXShipping", 41, 2);
            Row(labelTransferFee, textBoxXTransferFee, "Transfer fee:", "textBoxXTransferFee", 70, 4);
            buttonOK.AccessibleRole = AccessibleRole.PushButton;
            buttonOK.ColorTable = eButtonColor.OrangeWithBackground;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(172, 105);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(90, 28);
            buttonOK.Style = eDotNetBarStyle.Office2010;
            buttonOK.TabIndex = 6;
            buttonOK.Text = "&OK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            AcceptButton = buttonOK;
            ClientSize = new System.Drawing.Size(274, 145);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TransferReciept";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Transfer Receipt";
            ResumeLayout(false);
        }

        private void Row(LabelX label, TextBoxX box, string caption, string name, int top, int tabIndex)
        {
            label.Location = new System.Drawing.Point(12, top);
            label.Name = "label" + name.Substring("textBoxX".Length);
            label.Size = new System.Drawing.Size(100, 23);
            label.TabIndex = tabIndex;
            label.Text = caption;
            box.Border.Class = "TextBoxBorder";
            box.Location = new System.Drawing.Point(118, top);
            box.Name = name;
            box.Size = new System.Drawing.Size(144, 22);
            box.TabIndex = tabIndex + 1;
            Controls.Add(label);
            Controls.Add(box);
        }
    }
}
