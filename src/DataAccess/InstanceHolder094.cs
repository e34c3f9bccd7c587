using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the current local date and time.
    internal static class InstanceHolder094
    {
        public static DateTime Invoke() => DateTime.Now;
        public static DateTime Call() => DateTime.Now;
        public static DateTime Run() => DateTime.Now;
        public static DateTime Current() => DateTime.Now;
    }
}
