namespace Singletons
{
    /// <summary>
    /// The second table the remote service hands the background job (kept for the session; the service is out of reach, so it stays empty).
    /// </summary>
    internal static partial class SingletonHolder098
    {
        private static readonly System.Data.DataTable table = new System.Data.DataTable();
        public static System.Data.DataTable Call() { return table; }
    }
}
