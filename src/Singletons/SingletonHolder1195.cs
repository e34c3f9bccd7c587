// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder1195
    {
        public static void Invoke(System.Windows.Forms.Form a0, bool a1) { a0.MaximizeBox = a1; }
    }
}
