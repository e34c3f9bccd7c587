using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: a value as a boolean (Convert.ToBoolean).
    internal static class BoolConverter
    {
        public static bool Invoke(object value) => Convert.ToBoolean(value);
        public static bool Call(object value) => Convert.ToBoolean(value);
        public static bool Create(object value) => Convert.ToBoolean(value);
    }
}
