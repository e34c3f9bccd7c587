namespace Singletons
{
    // Helper call: walks a collection of windows.
    internal static partial class Holder083
    {
        public static System.Collections.IEnumerator Invoke(System.Windows.Forms.FormCollection forms) => forms.GetEnumerator();
    }
}
