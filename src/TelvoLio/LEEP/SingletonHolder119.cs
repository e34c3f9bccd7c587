using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the page element with that id.
    internal static class SingletonHolder119
    {
        public static HtmlElement c65b74b6c807321bdb9bcf4bd96232f9a(HtmlDocument document, string id) => document.GetElementById(id);
        public static HtmlElement Invoke(HtmlDocument document, string id) => document.GetElementById(id);
    }
}
