using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: whether the text holds the part (Contains in the readable FillFormFields).
    internal static class ConditionHolder
    {
        public static bool Invoke(string text, string part) => text.Contains(part);
    }
}
