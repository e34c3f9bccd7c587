using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: the extended window style of creation parameters.
    internal static class HeaderHolder
    {
        public static int Invoke(CreateParams createParams) => createParams.ExStyle;
    }
}
