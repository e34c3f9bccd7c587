namespace Singletons
{
    // Helper call: empties a date input (or gives it back its value).
    internal static partial class Holder033
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, bool empty) => input.IsEmpty = empty;
    }
}
