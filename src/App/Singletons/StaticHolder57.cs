using System;
using DevComponents.Editors.DateTimeAdv;

namespace App.Singletons
{
    // Helper call: sets a date input's value.
    internal static class StaticHolder57
    {
        public static void Call(DateTimeInput input, DateTime value) => input.Value = value;
        public static void Invoke(DateTimeInput input, DateTime value) => input.Value = value;
    }
}
