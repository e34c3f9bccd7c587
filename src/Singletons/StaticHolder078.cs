using System;

namespace Singletons
{
    /// <summary>
    /// The year of a date.
    /// </summary>
    internal static partial class StaticHolder078
    {
        public static int Call(ref DateTime date) { return date.Year; }
        public static int Invoke(ref DateTime date) { return date.Year; }
    }
}
