namespace Singletons
{
    // Helper call: handles a form's closed event.
    internal static partial class SingletonHolder1382
    {
        public static void Invoke(System.Windows.Forms.Form form, System.Windows.Forms.FormClosedEventHandler handler) => form.FormClosed += handler;
    }
}
