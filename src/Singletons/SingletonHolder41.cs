// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder41
    {
        public static System.Drawing.Image Resolve(System.Windows.Forms.Form a0) { return TelvoLio.Core.Utility.LogoElements.MediumLogo(a0); }
        public static System.Drawing.Image GetTheme(System.Windows.Forms.Form a0) { return TelvoLio.Core.Utility.LogoElements.MediumLogo(a0); }
        public static System.Drawing.Image Invoke(System.Windows.Forms.Form a0) { return TelvoLio.Core.Utility.LogoElements.MediumLogo(a0); }
    }
}
