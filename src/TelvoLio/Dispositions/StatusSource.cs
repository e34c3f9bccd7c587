namespace TelvoLio.Dispositions
{
    // Helper call: whether the program plays its sounds (Global._Sound).
    internal static partial class StatusSource
    {
        public static bool Run() => Global._Sound;
    }
}
