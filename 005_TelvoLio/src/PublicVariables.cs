namespace TelvoLio
{
    /// <summary>Session values Global keeps besides its own (written from Global's callers).</summary>
    public static class PublicVariables
    {
        /// <summary>Manufacturing mode chosen in this session (Global._Manufacturing).</summary>
        public static bool _Manufacturing;
    }
}
