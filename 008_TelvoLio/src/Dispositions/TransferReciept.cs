using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// Asks for the transfer receipt's invoice number, shipping and transfer fee before the manual 4473 window prints
    /// the receipt (written from its caller, PrintTransferReceipt, which reads the three boxes after the dialog).
    /// </summary>
    public class TransferReciept : OfficeForm
    {
        public TextBoxX textBoxXInvoice;
        public TextBoxX textBoxXShipping;
        public TextBoxX textBoxXTransferFee;
        private ButtonX buttonOK;

        public TransferReciept()
        {
            textBoxXInvoice = new TextBoxX();
            textBoxXShipping = new TextBoxX();
            textBoxXTransferFee = new TextBoxX();
            buttonOK = new ButtonX();
            AddRow("Invoice", textBoxXInvoice, 12);
            AddRow("Shipping", textBoxXShipping, 42);
            AddRow("Transfer fee", textBoxXTransferFee, 72);
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(196, 108);
            buttonOK.Size = new Size(80, 26);
            buttonOK.DialogResult = DialogResult.OK;
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            ClientSize = new Size(290, 146);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Transfer Receipt";
        }

        private void AddRow(string caption, TextBoxX box, int top)
        {
            LabelX label = new LabelX();
            label.Text = caption;
            label.Location = new Point(12, top);
            label.Size = new Size(90, 22);
            box.Location = new Point(110, top);
            box.Size = new Size(166, 22);
            Controls.Add(label);
            Controls.Add(box);
        }
    }

    /// <summary>
    /// Tells that a disposition's transaction is complete and shows its number (written from the manual 4473 window's
    /// save, which sets the two labels before showing it).
    /// </summary>
    public class DisposeNotifier : OfficeForm
    {
        public LabelX labelMessage;
        public LabelX labelMessage1;
        private ButtonX buttonOK;

        public DisposeNotifier()
        {
            labelMessage = new LabelX();
            labelMessage1 = new LabelX();
            buttonOK = new ButtonX();
            labelMessage.Location = new Point(12, 12);
            labelMessage.Size = new Size(266, 22);
            labelMessage1.Location = new Point(12, 40);
            labelMessage1.Size = new Size(266, 22);
            labelMessage1.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(198, 74);
            buttonOK.Size = new Size(80, 26);
            buttonOK.DialogResult = DialogResult.OK;
            Controls.Add(labelMessage);
            Controls.Add(labelMessage1);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            ClientSize = new Size(290, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Disposition";
        }
    }
}
