namespace TelvoLio.Dispositions
{
    // Helper call: a new inquiry window (as the open-window refresh of the disposition windows builds one).
    internal static partial class SelfHolder002
    {
        public static Inquire.Inquiry InvokeStatic(bool useDros, string restored, bool dymo) => new Inquire.Inquiry(useDros, restored, dymo);
    }
}
