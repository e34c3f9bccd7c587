using System.Collections;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: an enumerator over the rows of a grid.
    internal static class SingletonHolder0963
    {
        public static IEnumerator Invoke(DataGridViewRowCollection rows) => ((IEnumerable)rows).GetEnumerator();
    }
}
