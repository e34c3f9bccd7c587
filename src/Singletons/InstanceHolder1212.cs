namespace Singletons
{
    /// <summary>
    /// The wait mask over a window.
    /// </summary>
    internal static partial class InstanceHolder1212
    {
        public static TelvoLio.FMask Get(System.Windows.Forms.Form owner) { return new TelvoLio.FMask(owner); }
    }
}
