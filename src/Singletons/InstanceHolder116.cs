namespace Singletons
{
    // Helper call: the type of an object (an open window).
    internal static partial class InstanceHolder116
    {
        public static System.Type Invoke(object value) => value.GetType();
    }
}
