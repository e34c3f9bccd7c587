using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the short date text of a date held in a local.
    internal static class SingletonHolder032
    {
        public static string Invoke(ref DateTime value) => value.ToShortDateString();
        public static string Call(ref DateTime value) => value.ToShortDateString();
        public static string Execute(ref DateTime value) => value.ToShortDateString();
        public static string Run(ref DateTime value) => value.ToShortDateString();
        public static string ToDateString(ref DateTime value) => value.ToShortDateString();
        public static string ToDateText(ref DateTime value) => value.ToShortDateString();
    }
}
