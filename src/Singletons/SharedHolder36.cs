namespace Singletons
{
    // Helper call: sets the text of a named object on a label.
    internal static partial class SharedHolder36
    {
        public static void Invoke(DYMO.Label.Framework.ILabel label, string objectName, string text) => label.SetObjectText(objectName, text);
    }
}
