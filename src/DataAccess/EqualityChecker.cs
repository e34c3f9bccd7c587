using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: whether two dates are equal.
    internal static class EqualityChecker
    {
        public static bool Call(DateTime left, DateTime right) => left == right;
    }
}
