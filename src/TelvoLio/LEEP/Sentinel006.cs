using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the firearm list enumerator's current firearm.
    internal static class Sentinel006
    {
        public static TempFirearm_Model Invoke(ref System.Collections.Generic.List<TempFirearm_Model>.Enumerator enumerator) => enumerator.Current;
    }
}
