using System;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Texts of Manual4473 by key (no translations are shipped, so each key has the program's own text). The
    /// window shows them in its message box when a typed FFL number is on no dealer of its list: the text, then the
    /// number, under the caption.
    /// </summary>
    internal static class LANG
    {
        public static string GetString(Languages key)
        {
            switch (key)
            {
                case Languages.NoDealerMatch:
                    return "No dealer on the list has the FFL number";
                case Languages.Error:
                    return "Error";
                default:
                    return key.ToString();
            }
        }
    }
}
