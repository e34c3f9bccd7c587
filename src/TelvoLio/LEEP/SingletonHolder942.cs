using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the browser's page.
    internal static class SingletonHolder942
    {
        public static HtmlDocument Invoke(WebBrowser browser) => browser.Document;
    }
}
