namespace Singletons
{
    // Helper call: lets the window handle its pending messages (Application.DoEvents) before the lists are emptied.
    internal static partial class Holder122
    {
        public static void Call() => System.Windows.Forms.Application.DoEvents();
    }
}
