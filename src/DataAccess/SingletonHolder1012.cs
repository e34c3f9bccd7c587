using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: whether two strings are equal (the == operator on strings).
    internal static class SingletonHolder1012
    {
        public static bool Invoke(string left, string right) => left == right;
        public static bool Call(string left, string right) => left == right;
    }
}
