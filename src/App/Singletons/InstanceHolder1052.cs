using System;
using System.Windows.Forms;

namespace App.Singletons
{
    // Helper call: shows a message.
    internal static class InstanceHolder1052
    {
        public static DialogResult Invoke(string text) => MessageBox.Show(text);
    }
}
