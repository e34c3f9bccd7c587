using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Acquire
{
    /// <summary>
    /// Adds a seller by name to the sellers the acquisition windows list (table bexportsellers); the
    /// windows then select the seller by the name left in textBoxName.
    /// </summary>
    public class ImportSellerDialog : OfficeForm
    {
        public TextBoxX textBoxName;
        private LabelX labelName;
        private ButtonX buttonOK;
        private ButtonX buttonCancel;

        public ImportSellerDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelName = new LabelX { Text = "Seller name:", Location = new Point(12, 15), Size = new Size(80, 20), Name = "labelName" };
            textBoxName = new TextBoxX { Location = new Point(95, 12), Size = new Size(260, 20), Name = "textBoxName" };
            buttonOK = new ButtonX { Text = "OK", Location = new Point(199, 45), Size = new Size(75, 23), Name = "buttonOK" };
            buttonCancel = new ButtonX { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(280, 45), Size = new Size(75, 23), Name = "buttonCancel" };
            buttonOK.Click += ButtonOK_Click;
            Controls.AddRange(new Control[] { labelName, textBoxName, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(370, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportSellerDialog";
            Text = "Import Seller";
        }

        /// <summary>Adds the seller unless the name is empty or already listed.</summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            textBoxName.Text = name;
            if (name.Length > 0)
            {
                DataAccess data = new DataAccess();
                if (data.Select("SELECT SellerSellerName FROM bexportsellers WHERE SellerSellerName = @para_string_1", 0, 0, name, "", "", false).Rows.Count == 0)
                {
                    data.DoQuery("INSERT INTO bexportsellers (SellerSellerName) VALUES (@para_string_1)", false, 0, 0, name);
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
