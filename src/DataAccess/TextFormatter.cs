using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: joins two strings (string concatenation).
    internal static class TextFormatter
    {
        public static string Invoke(string first, string second) => string.Concat(first, second);
        public static string Call(string first, string second) => string.Concat(first, second);
        public static string Concat(string first, string second) => string.Concat(first, second);
        public static string Execute(string first, string second) => string.Concat(first, second);
        public static string Format(string first, string second) => string.Concat(first, second);
        public static string Join(string first, string second) => string.Concat(first, second);
        public static string Run(string first, string second) => string.Concat(first, second);
    }
}
