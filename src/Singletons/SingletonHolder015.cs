namespace Singletons
{
    // Helper call: today's date.
    internal static partial class SingletonHolder015
    {
        public static System.DateTime Get() => System.DateTime.Today;
        public static System.DateTime Call() => System.DateTime.Today;
        public static System.DateTime Invoke() => System.DateTime.Today;
        public static System.DateTime Evaluate() => System.DateTime.Today;
        public static System.DateTime Run() => System.DateTime.Today;
    }
}
