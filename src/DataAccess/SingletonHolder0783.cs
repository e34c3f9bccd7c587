using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the text of a date held in a local, in a given format.
    internal static class SingletonHolder0783
    {
        public static string Invoke(ref DateTime value, string format) => value.ToString(format);
        public static string Create(ref DateTime value, string format) => value.ToString(format);
    }
}
