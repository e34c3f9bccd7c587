using System;
using System.Windows.Forms;
using TelvoLio;
using TelvoLio.Core.UI;

namespace App.Singletons
{
    // Helper call: a wait mask over a window.
    internal static class SingletonHolder1033
    {
        public static FMask Invoke(Form form) => new FMask(form);
    }
}
