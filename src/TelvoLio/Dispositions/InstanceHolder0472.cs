namespace TelvoLio.Dispositions
{
    // Helper call: a yes/no value as the text a setting stores.
    internal static partial class InstanceHolder0472
    {
        public static string Call(ref bool value) => value.ToString();
    }
}
