using System;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: whether a string is null or empty.
    internal static class StringChecker
    {
        public static bool Call(string value) => string.IsNullOrEmpty(value);
        public static bool Check(string value) => string.IsNullOrEmpty(value);
        public static bool Invoke(string value) => string.IsNullOrEmpty(value);
        public static bool IsEmpty(string value) => string.IsNullOrEmpty(value);
        public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
        public static bool Run(string value) => string.IsNullOrEmpty(value);
    }
}
