using System;
using DevComponents.DotNetBar;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// Asks for the NICS transaction number (NTN) of a transfer. The state check windows open it with
    /// the number stored so far (new GetNTN(ntn)), call ShowDialog and read ntn afterwards: the entered
    /// number after OK, the number given when the dialog was cancelled.
    /// </summary>
    public partial class GetNTN : OfficeForm
    {
        public string ntn;

        public GetNTN(string ntn)
        {
            InitializeComponent();
            this.ntn = ntn;
            textBoxNTN.Text = ntn;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ntn = textBoxNTN.Text.Trim();
        }
    }
}
