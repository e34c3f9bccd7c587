using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: an attribute of a page element (GetAttribute).
    internal static class SingletonHolder74
    {
        public static string Invoke(HtmlElement element, string attribute) => element.GetAttribute(attribute);
    }
}
