namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: sets a date input's value.
    internal static partial class SingletonHolder0042
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, System.DateTime value) => input.Value = value;
    }
}
