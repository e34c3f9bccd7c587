using TelvoLio.Controls;

namespace TelvoLio.Dispositions
{
    // Helper call: sets whether a licence box holds the long (full) licence number.
    internal static partial class SelfHolder048
    {
        public static void Invoke(TextBoxFFLValidator validator, bool longFormat) => validator.FFLLong = longFormat;
    }
}
