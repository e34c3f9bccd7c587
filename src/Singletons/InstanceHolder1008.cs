namespace Singletons
{
    /// <summary>
    /// Joins text parts into one text (string.Concat): paths, file names and messages built
    /// from parts.
    /// </summary>
    internal static partial class InstanceHolder1008
    {
        public static string Invoke(string[] parts)
        {
            return string.Concat(parts);
        }

        public static string Call(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
