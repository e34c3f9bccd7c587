using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: a part of the text (Substring in the readable FillFormFields).
    internal static class InstanceHolder126
    {
        public static string Invoke(string text, int start, int length) => text.Substring(start, length);
    }
}
