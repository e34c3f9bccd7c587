// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder051
    {
        public static void Apply(System.Windows.Forms.Form a0, System.Drawing.Image a1) { TelvoLio.Core.Utility.FFLMsgbox.ResetMsgbox(a0, a1); }
        public static void Invoke(System.Windows.Forms.Form a0, System.Drawing.Image a1) { TelvoLio.Core.Utility.FFLMsgbox.ResetMsgbox(a0, a1); }
    }
}
