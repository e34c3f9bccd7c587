using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>The NFA note of one sequence of a transfer: not known from its callers.</summary>
    internal static class Checker
    {
        public static string CheckForNFA(string transferId, int sequence)
        {
            throw new NotSupportedException("Checker.CheckForNFA: its target is not known from its callers");
        }
    }
}
