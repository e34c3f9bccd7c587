namespace DataAccess
{
    // Helper call: empties a date input or not (DateTimeInput.IsEmpty), as ClearFormFields does readably.
    internal static class SingletonHolder18
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, bool empty) => input.IsEmpty = empty;
    }
}
