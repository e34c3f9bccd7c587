using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: splits a string at any of the separator characters.
    internal static class StringSplitter
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
        public static string[] Call(string text, char[] separators) => text.Split(separators);
    }
}
