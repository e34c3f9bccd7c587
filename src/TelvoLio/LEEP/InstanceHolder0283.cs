using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: moves the enumerator on (MoveNext).
    internal static class InstanceHolder0283
    {
        public static bool Invoke(System.Collections.IEnumerator enumerator) => enumerator.MoveNext();
    }
}
