using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: what kind of grid part a hit test landed on.
    internal static class InstanceHolder0802
    {
        public static DataGridViewHitTestType Invoke(DataGridView.HitTestInfo hit) => hit.Type;
    }
}
