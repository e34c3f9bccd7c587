using System;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: whether two strings are equal (the == operator on strings).
    internal static class SingletonHolder0272
    {
        public static bool Invoke(string left, string right) => left == right;
        public static bool Call(string left, string right) => left == right;
        public static bool Execute(string left, string right) => left == right;
        public static bool AreEqual(string left, string right) => left == right;
        public static bool IsEqual(string left, string right) => left == right;
    }
}
