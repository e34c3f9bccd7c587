using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the path of a special folder.
    internal static class FolderLocator
    {
        public static string Invoke(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
    }
}
