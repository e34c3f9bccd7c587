using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: part of a string (Substring from a start position with a length).
    internal static class SingletonHolder144
    {
        public static string Invoke(string text, int start, int length) => text.Substring(start, length);
        public static string Call(string text, int start, int length) => text.Substring(start, length);
        public static string Apply(string text, int start, int length) => text.Substring(start, length);
    }
}
