// Helper call class.
namespace Singletons
{
    internal static partial class FormAction
    {
        public static void Invoke(System.Windows.Forms.Form a0) { a0.Validate(); }
    }
}
