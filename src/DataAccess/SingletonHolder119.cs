using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: releases an object (Dispose).
    internal static class SingletonHolder119
    {
        public static void Invoke(IDisposable item) => item.Dispose();
        public static void Call(IDisposable item) => item.Dispose();
    }
}
