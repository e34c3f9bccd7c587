using System;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Translated texts of Manual4473. The translations are not shipped with the project, so each
    /// read says so.
    /// </summary>
    internal static class LANG
    {
        public static string GetString(Languages key)
        {
            throw new NotSupportedException("translated text LANG." + key + " is not shipped");
        }
    }
}
