using System;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.NFA
{
    // Helper call: sets a date input's value.
    internal static class SingletonHolder081
    {
        public static void Invoke(DateTimeInput input, DateTime value) => input.Value = value;
    }
}
