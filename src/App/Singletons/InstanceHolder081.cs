using System;
using System.Windows.Forms;
using TelvoLio;
using TelvoLio.Core.UI;

namespace App.Singletons
{
    // Helper call: shows the wait mask over its window.
    internal static class InstanceHolder081
    {
        public static void Call(FMask mask, Form owner) => mask.Show(owner);
    }
}
