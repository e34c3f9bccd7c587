using System;
using System.Data;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the text of a date held in a local.
    internal static class InstanceHolder0563
    {
        public static string Invoke(ref DateTime value) => value.ToString();
        public static string Call(ref DateTime value) => value.ToString();
        public static string Get(ref DateTime value) => value.ToString();
        public static string InvokeStatic(ref DateTime value) => value.ToString();
    }
}
