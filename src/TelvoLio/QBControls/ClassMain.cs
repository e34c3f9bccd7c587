namespace TelvoLio.QBControls
{
    /// <summary>The catalog the QuickBooks combo boxes open their DBConnect on: the program's own database (DBConnect's default catalog).</summary>
    public static class ClassMain
    {
        public static string ConnString
        {
            get { return "telvolio"; }
        }
    }
}
