using System.Windows.Forms;

namespace ffl.sidekick
{
    /// <summary>Tells the user that the database cannot be reached (written from its callers in Singletons.SqlDataAccess).</summary>
    public static class mr_grumpy
    {
        public static DialogResult crash(string message)
        {
            TelvoLio.ErrorLogger.AddtoLog(message);
            return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
