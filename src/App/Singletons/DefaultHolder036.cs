using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: sets the extended window style of creation parameters.
    internal static class DefaultHolder036
    {
        public static void Invoke(CreateParams createParams, int exStyle) => createParams.ExStyle = exStyle;
    }
}
