namespace TelvoLio
{
    /// <summary>
    /// Kinds of scanned records counted by dbo.fn_get_count_from_type.
    /// </summary>
    public static class FFLtype
    {
        public enum type
        {
            lost_or_stolen
        }
    }
}
