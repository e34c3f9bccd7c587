using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The disposition window: a row of radio buttons, one per kind of disposition, over the
    /// entry control of the chosen kind (the UserControls of this folder). A control is built the
    /// first time its kind is chosen and kept while the window is open. Each kind's control is
    /// offered by its own part of this class (DisposeBaseForm.&lt;Kind&gt;.cs), which joins the build
    /// with its control; a kind whose part is not in the build keeps its choice disabled.
    /// </summary>
    public partial class DisposeBaseForm : OfficeForm
    {
        public RadioButton radioButton4473;
        public RadioButton radioButtonManual4473;
        public RadioButton radioButtonFFL;
        public RadioButton radioButtonForm3;
        public RadioButton radioButtonPC;
        public RadioButton radioButtonExport;
        public RadioButton radioButtonScrap;
        public RadioButton radioButtonGSReturn;
        public RadioButton radioButtonGunSmith;
        protected FlowLayoutPanel panelChoices;
        protected Panel panelContent;
        protected Label labelStatus;

        public DisposeBaseForm()
        {
            InitializeComponent();
        }

        /// <summary>Shows a status message over the entry control.</summary>
        public void SetStatusMessage(string message)
        {
            labelStatus.Text = message;
        }

        /// <summary>Shows the window and brings it to the front.</summary>
        public void ShowForm()
        {
            Show();
            BringToFront();
        }

        private void InitializeComponent()
        {
            panelChoices = new FlowLayoutPanel();
            panelContent = new Panel();
            labelStatus = new Label();
            radioButton4473 = Choice("Electronic 4473");
            radioButtonManual4473 = Choice("Manual 4473");
            radioButtonFFL = Choice("FFL to FFL");
            radioButtonForm3 = Choice("Form 3");
            radioButtonPC = Choice("Personal Collection");
            radioButtonExport = Choice("Export");
            radioButtonScrap = Choice("Scrap");
            radioButtonGSReturn = Choice("Gunsmith Return");
            radioButtonGunSmith = Choice("Gunsmith");
            OfferElectronic4473();
            OfferManual4473();
            OfferFFLDispose();
            OfferForm3Dispose();
            OfferPCDispose();
            OfferExport();
            OfferScrap();
            OfferGSReturn();
            OfferGunsmithReturn();
            SuspendLayout();
            panelChoices.Dock = DockStyle.Top;
            panelChoices.Height = 32;
            panelChoices.Padding = new Padding(4);
            labelStatus.Dock = DockStyle.Top;
            labelStatus.Height = 18;
            panelContent.Dock = DockStyle.Fill;
            Controls.Add(panelContent);
            Controls.Add(labelStatus);
            Controls.Add(panelChoices);
            ClientSize = new Size(1000, 640);
            Name = "DisposeBaseForm";
            Text = "Dispositions";
            ResumeLayout(false);
        }

        // Each kind's part of this class sets its choice's entry control (Offer, below).
        partial void OfferElectronic4473();
        partial void OfferManual4473();
        partial void OfferFFLDispose();
        partial void OfferForm3Dispose();
        partial void OfferPCDispose();
        partial void OfferExport();
        partial void OfferScrap();
        partial void OfferGSReturn();
        partial void OfferGunsmithReturn();

        private RadioButton Choice(string text)
        {
            RadioButton radio = new RadioButton();
            radio.AutoSize = true;
            radio.Text = text;
            radio.Enabled = false;
            radio.CheckedChanged += new EventHandler(OnChoiceChanged);
            panelChoices.Controls.Add(radio);
            return radio;
        }

        /// <summary>Makes a choice build the given kind of entry control.</summary>
        private void Offer(RadioButton radio, Func<Control> createEntry)
        {
            radio.Tag = createEntry;
            radio.Enabled = true;
        }

        private void OnChoiceChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            Func<Control> createEntry = radio.Tag as Func<Control>;
            if (createEntry == null)
                return;
            Control entry = null;
            foreach (Control control in panelContent.Controls)
            {
                if (control.Tag == radio)
                    entry = control;
            }
            if (entry == null && radio.Checked)
            {
                entry = createEntry();
                entry.Tag = radio;
                entry.Dock = DockStyle.Fill;
                panelContent.Controls.Add(entry);
            }
            if (entry != null)
                entry.Visible = radio.Checked;
        }
    }
}
