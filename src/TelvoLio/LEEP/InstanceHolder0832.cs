using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the enumerator of an element collection.
    internal static class InstanceHolder0832
    {
        public static System.Collections.IEnumerator Invoke(HtmlElementCollection elements) => elements.GetEnumerator();
    }
}
