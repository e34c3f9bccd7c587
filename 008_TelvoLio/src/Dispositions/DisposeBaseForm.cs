using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The disposition window: a row of radio buttons, one per kind of disposition, over the
    /// entry control of the chosen kind (the UserControls of this folder). A control is built the
    /// first time its kind is chosen and kept while the window is open.
    /// </summary>
    public class DisposeBaseForm : OfficeForm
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
            radioButton4473 = Choice("Electronic 4473", typeof(Electronic4473));
            radioButtonManual4473 = Choice("Manual 4473", typeof(Manual4473));
            radioButtonFFL = Choice("FFL to FFL", typeof(FFLDispose));
            radioButtonForm3 = Choice("Form 3", typeof(Form3Dispose));
            radioButtonPC = Choice("Personal Collection", typeof(PCDispose));
            radioButtonExport = Choice("Export", typeof(Export));
            radioButtonScrap = Choice("Scrap", typeof(Scrap));
            radioButtonGSReturn = Choice("Gunsmith Return", typeof(GSReturn));
            radioButtonGunSmith = Choice("Gunsmith", typeof(GunsmithReturn));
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

        private RadioButton Choice(string text, Type controlType)
        {
            RadioButton radio = new RadioButton();
            radio.AutoSize = true;
            radio.Text = text;
            radio.Tag = controlType;
            radio.CheckedChanged += new EventHandler(OnChoiceChanged);
            panelChoices.Controls.Add(radio);
            return radio;
        }

        private void OnChoiceChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            Type controlType = (Type)radio.Tag;
            foreach (Control control in panelContent.Controls)
            {
                control.Visible = control.GetType() == controlType && radio.Checked;
            }
            if (!radio.Checked)
                return;
            foreach (Control control in panelContent.Controls)
            {
                if (control.GetType() == controlType)
                    return;
            }
            Control entry = (Control)Activator.CreateInstance(controlType);
            entry.Dock = DockStyle.Fill;
            panelContent.Controls.Add(entry);
        }
    }
}
