using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the page elements with that tag.
    internal static class SingletonHolder412
    {
        public static HtmlElementCollection Invoke(HtmlDocument document, string tag) => document.GetElementsByTagName(tag);
    }
}
