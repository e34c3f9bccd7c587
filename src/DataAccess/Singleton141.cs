using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: starts a timer.
    internal static class Singleton141
    {
        public static void Invoke(Timer timer) => timer.Start();
        public static void Reset(Timer timer) => timer.Start();
    }
}
