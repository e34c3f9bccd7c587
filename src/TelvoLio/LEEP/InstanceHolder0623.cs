using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: moves the firearm list's enumerator on (MoveNext).
    internal static class InstanceHolder0623
    {
        public static bool Invoke(ref System.Collections.Generic.List<TempFirearm_Model>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
