namespace DataAccess
{
    /// <summary>Whether the program plays its scan sounds (Global._Sound), as the assembly disposition window reads it.</summary>
    internal static class SpecialWorkflow
    {
        public static bool RD => TelvoLio.Global._Sound;
    }
}
