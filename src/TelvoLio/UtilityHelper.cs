using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>Window helpers of the edit windows.</summary>
    public static class UtilityHelper
    {
        public static void CloseForm(Form form)
        {
            form.Close();
        }
    }
}
