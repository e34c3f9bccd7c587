namespace Singletons
{
    /// <summary>
    /// Starts a program.
    /// </summary>
    internal static partial class ProcessLauncher
    {
        public static System.Diagnostics.Process Invoke(string fileName) { return System.Diagnostics.Process.Start(fileName); }
    }
}
