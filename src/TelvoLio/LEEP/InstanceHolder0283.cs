using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: moves the enumerator on (MoveNext).
    internal static class InstanceHolder0283
    {
        public static bool c65b74b6c807321bdb9bcf4bd96232f9a(System.Collections.IEnumerator enumerator) => enumerator.MoveNext();
        public static bool Invoke(System.Collections.IEnumerator enumerator) => enumerator.MoveNext();
    }
}
