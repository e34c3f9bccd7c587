namespace Singletons
{
    // Helper call: a date input's value.
    internal static partial class InstanceHolder81
    {
        public static System.DateTime Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input) => input.Value;
    }
}
