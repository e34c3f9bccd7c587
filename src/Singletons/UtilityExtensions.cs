// Helper call class.
namespace Singletons
{
    internal static partial class UtilityExtensions
    {
        public static void OpenHelp(System.Type a0) { TelvoLio.Utility.Utility.ShowHelpString(a0.Name); }
    }
}
