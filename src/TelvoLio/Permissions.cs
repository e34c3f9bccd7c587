namespace TelvoLio
{
    /// <summary>
    /// What the signed-in user may do to records of the edit windows (remove / restore a record). Both are
    /// allowed unless the program turns them off.
    /// </summary>
    public static class Permissions
    {
        public static bool CanRemove { get; set; } = true;
        public static bool CanRestore { get; set; } = true;
    }
}
