using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the current item of an enumerator.
    internal static class EnumeratorCurrent
    {
        public static object Invoke(IEnumerator enumerator) => enumerator.Current;
    }
}
