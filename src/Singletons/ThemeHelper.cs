// Helper call class.
namespace Singletons
{
    internal static partial class ThemeHelper
    {
        public static void SetTheme(System.Windows.Forms.Form a0, System.Drawing.Image a1) { TelvoLio.Core.Utility.FFLMsgbox.ResetMsgbox(a0, a1); }
    }
}
