using DevComponents.DotNetBar;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// Asks for the NICS proceed date of a transfer. The state check windows open it with their title
    /// (new ProceedDate(title)), call ShowDialog and read dateTimeInputProceed afterwards.
    /// </summary>
    public partial class ProceedDate : OfficeForm
    {
        public ProceedDate(string title)
        {
            InitializeComponent();
            Text = title;
        }
    }
}
