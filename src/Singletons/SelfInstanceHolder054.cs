namespace Singletons
{
    // Helper call: the current application domain.
    internal static partial class SelfInstanceHolder054
    {
        public static System.AppDomain InvokeStatic() => System.AppDomain.CurrentDomain;
        public static System.AppDomain Call() => System.AppDomain.CurrentDomain;
        public static System.AppDomain Invoke() => System.AppDomain.CurrentDomain;
        public static System.AppDomain Run() => System.AppDomain.CurrentDomain;
    }
}
