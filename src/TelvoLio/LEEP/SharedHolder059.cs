using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the dialog at that place in the list.
    internal static class SharedHolder059
    {
        public static NICSHtml_Model Invoke(System.Collections.Generic.List<NICSHtml_Model> models, int index) => models[index];
    }
}
