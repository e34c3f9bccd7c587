using TelvoLio.Controls;

namespace TelvoLio.Dispositions
{
    // Helper call: the most characters a text box takes.
    internal static partial class InstanceHolder0234
    {
        public static void Invoke(TextBoxBase box, int maxLength) => box.MaxLength = maxLength;
    }
}
