namespace Singletons
{
    // Helper call: starts a file or address with its associated program.
    internal static partial class DefaultHolder124
    {
        public static void InvokeStatic(string fileName) => System.Diagnostics.Process.Start(fileName);
    }
}
