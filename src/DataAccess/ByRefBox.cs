using System;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the text of a value held in a local (passed by reference, as ToString() on a local struct is).
    internal static class ByRefBox
    {
        public static string Invoke<T>(ref T value) => value.ToString();
        public static string Call<T>(ref T value) => value.ToString();
        public static string Run<T>(ref T value) => value.ToString();
    }
}
