using System;

namespace App.Singletons
{
    // Helper call: the month of a date (first of the three date parts the form takes).
    internal static class SingletonHolder065
    {
        public static int Invoke(ref DateTime date) => date.Month;
    }
}
