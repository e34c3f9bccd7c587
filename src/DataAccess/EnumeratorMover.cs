using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: moves an enumerator to its next item; false once past the last.
    internal static class EnumeratorMover
    {
        public static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();
    }
}
