namespace Singletons
{
    /// <summary>
    /// Starts a program from its start information.
    /// </summary>
    internal static partial class InstanceHolder143
    {
        public static System.Diagnostics.Process Run(System.Diagnostics.ProcessStartInfo info) { return System.Diagnostics.Process.Start(info); }
    }
}
