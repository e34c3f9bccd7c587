using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: joins a folder and the rest of a path as text (the separators are part of the second part).
    internal static class PathCombiner
    {
        public static string Invoke(string first, string second) => string.Concat(first, second);
    }
}
