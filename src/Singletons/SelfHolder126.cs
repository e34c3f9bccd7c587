namespace Singletons
{
    /// <summary>
    /// Whether transaction numbers are used (session).
    /// </summary>
    internal static partial class SelfHolder126
    {
        public static bool Call() { return TelvoLio.Global._UseTransactionNumber; }
        public static bool Invoke() { return TelvoLio.Global._UseTransactionNumber; }
    }
}
