using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: whether the dialog was filled (IsFilled in the readable FillFormFields).
    internal static class InstanceHolder0573
    {
        public static bool Invoke(NICSHtml_Model model) => model.IsFilled;
    }
}
