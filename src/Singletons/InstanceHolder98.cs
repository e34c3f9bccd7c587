using System;

namespace Singletons
{
    /// <summary>
    /// A text in title case.
    /// </summary>
    internal static partial class InstanceHolder98
    {
        public static string Invoke(System.Globalization.TextInfo textInfo, string text) { return textInfo.ToTitleCase(text); }
    }
}
