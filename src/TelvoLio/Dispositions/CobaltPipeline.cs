namespace TelvoLio.Dispositions
{
    // Helper call: whether the program plays its sounds (Global._Sound).
    internal static partial class CobaltPipeline
    {
        public static bool Evaluate() => Global._Sound;
    }
}
