namespace Singletons
{
    // Helper call: the tag a control carries.
    internal static partial class PairHolder42
    {
        public static object Invoke(System.Windows.Forms.Control control) => control.Tag;
    }
}
