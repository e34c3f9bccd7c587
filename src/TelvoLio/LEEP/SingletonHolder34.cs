using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: marks the dialog as filled (IsFilled in the readable FillFormFields).
    internal static class SingletonHolder34
    {
        public static void Invoke(NICSHtml_Model model, bool filled) => model.IsFilled = filled;
    }
}
