namespace TelvoLio
{
    /// <summary>
    /// The no/yes values the database calls start and end their results with.
    /// </summary>
    public static class FFLVariables
    {
        public const int VAR_NO = 0;
        public const int VAR_YES = 1;
    }
}
