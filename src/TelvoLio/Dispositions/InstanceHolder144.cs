namespace TelvoLio.Dispositions
{
    // Helper call: a new, empty list of messages.
    internal static partial class InstanceHolder144
    {
        public static System.Collections.Generic.List<string> Get() => new System.Collections.Generic.List<string>();
    }
}
