namespace TelvoLio.Standard
{
    /// <summary>Report choices shared between the Ellavan report window's constructor and its Load.</summary>
    public static class GlobalFunction
    {
        /// <summary>The store holds a full FFL (sent to the reports as the FullFFL parameter).</summary>
        public static bool IsFullFfl { get; set; }
    }
}
