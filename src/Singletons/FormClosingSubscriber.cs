namespace Singletons
{
    // Helper call: handles a form's closing.
    internal static partial class FormClosingSubscriber
    {
        public static void Invoke(System.Windows.Forms.Form form, System.Windows.Forms.FormClosingEventHandler handler) => form.FormClosing += handler;
    }
}
