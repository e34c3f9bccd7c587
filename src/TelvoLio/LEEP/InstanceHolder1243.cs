using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the text with a part replaced (Replace in the readable FillFormFields).
    internal static class InstanceHolder1243
    {
        public static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);
    }
}
