using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the number of firearms in the list.
    internal static class InstanceHolder142
    {
        public static int c65b74b6c807321bdb9bcf4bd96232f9a(System.Collections.Generic.List<TempFirearm_Model> firearms) => firearms.Count;
        public static int Invoke(System.Collections.Generic.List<TempFirearm_Model> firearms) => firearms.Count;
    }
}
