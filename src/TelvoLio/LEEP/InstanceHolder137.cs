using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the firearm list's enumerator.
    internal static class InstanceHolder137
    {
        public static System.Collections.Generic.List<TempFirearm_Model>.Enumerator Invoke(System.Collections.Generic.List<TempFirearm_Model> firearms) => firearms.GetEnumerator();
    }
}
