using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the index of a grid row.
    internal static class SingletonHolder71
    {
        public static int Invoke(DataGridViewRow row) => row.Index;
    }
}
