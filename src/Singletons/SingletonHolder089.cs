namespace Singletons
{
    /// <summary>
    /// Reads a date written in text; true when it could.
    /// </summary>
    internal static partial class SingletonHolder089
    {
        public static bool Call(string text, ref System.DateTime date) { return System.DateTime.TryParse(text, out date); }
    }
}
