using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the dialog's html (Html in the readable FillFormFields).
    internal static class SharedHolder111
    {
        public static string Invoke(NICSHtml_Model model) => model.Html;
    }
}
