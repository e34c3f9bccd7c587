using System;
using System.Collections;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    // Helper call: an enumerator over the open windows.
    internal static class SingletonHolder0993
    {
        public static IEnumerator Invoke(FormCollection forms) => forms.GetEnumerator();
    }
}
