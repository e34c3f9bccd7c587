namespace Singletons
{
    // Helper call: the open windows of the application.
    internal static partial class SingletonHolder080
    {
        public static System.Windows.Forms.FormCollection Call() => System.Windows.Forms.Application.OpenForms;
    }
}
