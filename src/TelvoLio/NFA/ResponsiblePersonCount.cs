using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Asks, when the Form 4 transferee is a trust, for the trust's name and how many responsible
    /// persons it has. NFAForm4Data2020 adds one row per responsible person and copies the trust
    /// name into its name field.
    /// </summary>
    public class ResponsiblePersonCount : OfficeForm
    {
        public TextBoxX textBoxXTrustName;
        private readonly NumericUpDown countInput;
        private readonly ButtonX okButton;

        public ResponsiblePersonCount()
        {
            Text = "Responsible persons";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 130);

            Label trustLabel = new Label { Text = "Trust name", Left = 12, Top = 15, Width = 110 };
            textBoxXTrustName = new TextBoxX { Left = 130, Top = 12, Width = 175 };
            Label countLabel = new Label { Text = "Responsible persons", Left = 12, Top = 50, Width = 115 };
            countInput = new NumericUpDown { Left = 130, Top = 47, Width = 60, Minimum = 1, Maximum = 99, Value = 1 };
            okButton = new ButtonX { Text = "OK", Left = 225, Top = 90, Width = 80, DialogResult = DialogResult.OK };

            Controls.Add(trustLabel);
            Controls.Add(textBoxXTrustName);
            Controls.Add(countLabel);
            Controls.Add(countInput);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }

        /// <summary>The number of responsible persons entered.</summary>
        public int integerInputRPCount
        {
            get { return (int)countInput.Value; }
        }
    }
}
