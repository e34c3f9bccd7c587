using System;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.Tools
{
    /// <summary>
    /// Looks an FFL licence number (region-district-county-type-expiry-sequence) up in the
    /// licence list and shows what it finds; ExpDate holds the licence's expiry date, empty when
    /// the number is not on the list.
    /// </summary>
    public class CheckFFLNumber : Form
    {
        private Label labelNumber;
        private Label labelLicense;
        private Label labelExpires;
        private Button buttonOK;

        public CheckFFLNumber()
        {
            InitializeComponent();
        }

        public string FFLNumber { get; set; } = string.Empty;

        public string ExpDate { get; private set; } = string.Empty;

        private void InitializeComponent()
        {
            labelNumber = new Label { Location = new Point(12, 12), AutoSize = true };
            labelLicense = new Label { Location = new Point(12, 36), AutoSize = true };
            labelExpires = new Label { Location = new Point(12, 60), AutoSize = true };
            buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(217, 90) };
            Controls.AddRange(new Control[] { labelNumber, labelLicense, labelExpires, buttonOK });
            AcceptButton = buttonOK;
            ClientSize = new Size(304, 125);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckFFLNumber";
            Text = "Check FFL Number";
            Load += CheckFFLNumber_Load;
        }

        private void CheckFFLNumber_Load(object sender, EventArgs e)
        {
            labelNumber.Text = "FFL Number: " + FFLNumber;
            FFL_List_Model license = null;
            string[] parts = (FFLNumber ?? string.Empty).Split('-');
            if (parts.Length == 6)
            {
                license = new DataAccess().GetFFLNumber(parts[0], parts[1], parts[5]);
            }
            if (license == null)
            {
                ExpDate = string.Empty;
                labelLicense.Text = "The licence is not on the FFL list.";
                labelExpires.Text = string.Empty;
                return;
            }
            ExpDate = license.Expires ?? string.Empty;
            labelLicense.Text = string.IsNullOrEmpty(license.Business_Name) ? license.License_Name : license.Business_Name;
            labelExpires.Text = "Expires: " + ExpDate;
        }
    }
}
