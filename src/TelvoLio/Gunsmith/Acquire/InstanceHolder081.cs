namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a date input's value.
    internal static partial class InstanceHolder081
    {
        public static System.DateTime Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input) => input.Value;
    }
}
