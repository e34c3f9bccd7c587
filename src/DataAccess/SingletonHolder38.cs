using System;

namespace DataAccess
{
    // Helper call: a value as text (Convert.ToString; null and DBNull give "").
    internal static class SingletonHolder38
    {
        public static string AsString(object value) => Convert.ToString(value);

        // (designer): the text colour of the grid's cells.
        public static System.Drawing.Color Get() => System.Drawing.SystemColors.ControlText;
    }
}
