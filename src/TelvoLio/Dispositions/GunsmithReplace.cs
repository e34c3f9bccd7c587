using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// Asks, after a firearm back from the gunsmith was scrapped, for the serial number of the
    /// firearm that replaces it. On OK the replacement is looked up in the firearms book: Replaced
    /// tells whether one was found, firearmID and newSerialNumber name it. (Written from its callers
    /// in GSReturn and GunsmithReturn.)
    /// </summary>
    public class GunsmithReplace : OfficeForm
    {
        public int firearmID;
        public string newSerialNumber = string.Empty;
        public bool Replaced;

        private readonly LabelX labelScrapped;
        private readonly TextBoxX textBoxSerial;
        private readonly ButtonX buttonOK;
        private readonly ButtonX buttonCancel;

        public GunsmithReplace(DataRow scrappedFirearm)
        {
            labelScrapped = new LabelX();
            textBoxSerial = new TextBoxX();
            buttonOK = new ButtonX();
            buttonCancel = new ButtonX();
            SuspendLayout();
            string serial = scrappedFirearm.Table.Columns.Contains("SerialNumber") ? Convert.ToString(scrappedFirearm["SerialNumber"]) : string.Empty;
            labelScrapped.Text = "Serial number of the firearm replacing " + serial + ":";
            labelScrapped.Location = new Point(12, 12);
            labelScrapped.Size = new Size(360, 20);
            textBoxSerial.Location = new Point(12, 38);
            textBoxSerial.Size = new Size(360, 20);
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(216, 70);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Click += new EventHandler(OnOkClick);
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(297, 70);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(384, 105);
            Controls.Add(labelScrapped);
            Controls.Add(textBoxSerial);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "GunsmithReplace";
            Text = "Replacement Firearm";
            ResumeLayout(false);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            newSerialNumber = textBoxSerial.Text.Trim();
            DataTable found = new DBConnect().Select("SELECT id FROM firearms WHERE serialnumber = @para_string_1", 0, 0, newSerialNumber, "", "", false);
            Replaced = newSerialNumber.Length > 0 && found.Rows.Count > 0;
            if (!Replaced)
            {
                MessageBox.Show("No firearm with serial number " + newSerialNumber + " is in the book.", "Replacement Firearm");
                return;
            }
            firearmID = Convert.ToInt32(found.Rows[0]["id"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
