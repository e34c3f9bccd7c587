using System;

namespace Singletons
{
    /// <summary>
    /// Sets a date from year, month and day.
    /// </summary>
    internal static partial class InstanceHolder1246
    {
        public static void Call(ref DateTime date, int year, int month, int day) { date = new DateTime(year, month, day); }
        public static void Invoke(ref DateTime date, int year, int month, int day) { date = new DateTime(year, month, day); }
    }
}
