using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: what a grid hit test found (its Type).
    internal static class HitTestTypeReader
    {
        public static DataGridViewHitTestType Invoke(DataGridView.HitTestInfo hit) => hit.Type;
    }
}
