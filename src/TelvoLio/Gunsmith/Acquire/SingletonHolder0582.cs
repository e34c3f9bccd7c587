namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: the current date and time.
    internal static partial class SingletonHolder0582
    {
        public static System.DateTime Call() => System.DateTime.Now;
    }
}
