using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the page element with that id.
    internal static class SingletonHolder119
    {
        public static HtmlElement Invoke(HtmlDocument document, string id) => document.GetElementById(id);
    }
}
