using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Reports a database error to the user: the message under the caller's caption, with the
    /// caller's error number. Written from its callers in SqlDataHelper.
    /// </summary>
    internal static class Err
    {
        public static void Handler(string message, string caption, int code)
        {
            MessageBox.Show(message, caption + " (" + code + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
