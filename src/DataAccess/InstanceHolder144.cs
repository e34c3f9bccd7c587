using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: joins three strings (string concatenation).
    internal static class InstanceHolder144
    {
        public static string Invoke(string first, string second, string third) => string.Concat(first, second, third);
        public static string Call(string first, string second, string third) => string.Concat(first, second, third);
        public static string Execute(string first, string second, string third) => string.Concat(first, second, third);
    }
}
