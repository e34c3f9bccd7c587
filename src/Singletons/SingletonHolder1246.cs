// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1246
    {
        public static System.Drawing.Image Invoke(System.Windows.Forms.Form a0) { return TelvoLio.Core.Utility.LogoElements.MediumLogo(a0); }
    }
}
