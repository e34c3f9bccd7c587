namespace Singletons
{
    /// <summary>
    /// The colour of a file name the import cannot take.
    /// </summary>
    internal static partial class ColorHolder
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.LightSalmon; }
    }
}
