using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the number of firearms in the list.
    internal static class InstanceHolder142
    {
        public static int Invoke(System.Collections.Generic.List<TempFirearm_Model> firearms) => firearms.Count;
    }
}
