namespace Singletons
{
    // Helper call: sets a date input's value.
    internal static partial class InstanceHolder90
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, System.DateTime value) => input.Value = value;
    }
}
