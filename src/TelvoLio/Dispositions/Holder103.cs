using DevComponents.DotNetBar;

namespace TelvoLio.Dispositions
{
    // Helper call: the value a button carries (its Tag).
    internal static partial class Holder103
    {
        public static object Invoke(ButtonX button) => button.Tag;
    }
}
