namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: shows a prepared desktop alert.
    internal static partial class SingletonHolder125
    {
        public static void Invoke(System.Action alert) => alert();
    }
}
