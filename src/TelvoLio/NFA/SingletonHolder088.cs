using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: the open windows.
    internal static class SingletonHolder088
    {
        public static FormCollection Execute() => Application.OpenForms;
    }
}
