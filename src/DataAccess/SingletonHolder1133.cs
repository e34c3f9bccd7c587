using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: an enumerator over the rows of a row collection.
    internal static class SingletonHolder1133
    {
        public static IEnumerator Invoke(DataRowCollection rows) => rows.GetEnumerator();
    }
}
