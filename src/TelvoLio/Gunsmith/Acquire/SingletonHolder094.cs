namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a control's text.
    internal static partial class SingletonHolder094
    {
        public static string Invoke(System.Windows.Forms.Control control) => control.Text;
    }
}
