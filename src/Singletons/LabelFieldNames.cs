namespace Singletons
{
    // Helper call: the names of a label's objects.
    internal static partial class LabelFieldNames
    {
        public static System.Collections.Generic.IEnumerable<string> Invoke(DYMO.Label.Framework.ILabel label) => label.ObjectNames;
    }
}
