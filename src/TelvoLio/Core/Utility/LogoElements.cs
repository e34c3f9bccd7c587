using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Core.Utility
{
    /// <summary>The program's logo in the sizes its windows show.</summary>
    public static class LogoElements
    {
        /// <summary>The window's own icon as a 32 x 32 picture.</summary>
        public static Image MediumLogo(Form form)
        {
            Icon icon = form.Icon ?? SystemIcons.Application;
            return new Icon(icon, 32, 32).ToBitmap();
        }
    }
}
