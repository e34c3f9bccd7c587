using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: shows the proceed date dialog (proceedDate.ShowDialog() in the readable windows).
    internal static class SharedHolder041
    {
        public static DialogResult Invoke(ProceedDate dialog) => dialog.ShowDialog();
    }
}
