using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: releases an object (Dispose).
    internal static class ConnectionCloser
    {
        public static void Invoke(IDisposable item) => item.Dispose();
        public static void Run(IDisposable item) => item.Dispose();
    }
}
