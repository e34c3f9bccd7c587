namespace Singletons
{
    // Helper call: whether the button is enabled (the save button's state the acquisition windows test).
    internal static partial class ButtonStateReader
    {
        public static bool Invoke(System.Windows.Forms.Control button) => button.Enabled;
    }
}
