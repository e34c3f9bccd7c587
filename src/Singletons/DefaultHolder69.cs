namespace Singletons
{
    // Helper call: the signed-in user's id.
    internal static partial class DefaultHolder69
    {
        public static int InvokeStatic() => TelvoLio.Global._user_id;
    }
}
