using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: an attribute of a page element (GetAttribute).
    internal static class SingletonHolder74
    {
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(HtmlElement element, string attribute) => element.GetAttribute(attribute);
        public static string Invoke(HtmlElement element, string attribute) => element.GetAttribute(attribute);
    }
}
