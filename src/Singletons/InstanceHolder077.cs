namespace Singletons
{
    /// <summary>
    /// The start information of a program or document.
    /// </summary>
    internal static partial class InstanceHolder077
    {
        public static System.Diagnostics.ProcessStartInfo Run(string fileName) { return new System.Diagnostics.ProcessStartInfo(fileName); }
    }
}
