using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the enumerator's current item.
    internal static class EnumeratorCurrent
    {
        public static object Invoke(System.Collections.IEnumerator enumerator) => enumerator.Current;
    }
}
