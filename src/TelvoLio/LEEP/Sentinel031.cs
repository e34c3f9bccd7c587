using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: sets an attribute of a page element (SetAttribute in the readable windows).
    internal static class Sentinel031
    {
        public static void Invoke(HtmlElement element, string attribute, object value) => element.SetAttribute(attribute, Convert.ToString(value));
    }
}
