namespace Singletons
{
    // Helper call: an inquiry window with the session's values.
    internal static partial class SingletonHolder069
    {
        public static TelvoLio.Inquire.Inquiry Call(bool useDros, string restored, bool stickyDate) => new TelvoLio.Inquire.Inquiry(useDros, restored, stickyDate);
    }
}
