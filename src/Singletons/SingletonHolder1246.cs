// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder1246
    {
        public static System.Drawing.Image Invoke(System.Windows.Forms.Form a0) { return TelvoLio.Core.Utility.LogoElements.MediumLogo(a0); }
    }
}
