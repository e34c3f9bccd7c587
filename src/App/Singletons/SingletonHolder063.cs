using System;

namespace App.Singletons
{
    // Helper call: a value as text.
    internal static class SingletonHolder063
    {
        public static string Call(object value) => value.ToString();
        public static string Invoke(object value) => value.ToString();
    }
}
