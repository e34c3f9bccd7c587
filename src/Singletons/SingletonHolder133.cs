// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder133
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.Window; }
    }
}
