namespace Singletons
{
    // Helper call: sets the program a process starts.
    internal static partial class Holder138
    {
        public static void Invoke(System.Diagnostics.ProcessStartInfo info, string fileName) => info.FileName = fileName;
    }
}
