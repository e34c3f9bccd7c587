using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    // Helper call: the type of a type handle (typeof).
    internal static class TypeResolver
    {
        public static Type Get(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
