using System;
using DevComponents.Editors.DateTimeAdv;

namespace App.Singletons
{
    // Helper call: sets the latest date a date input takes.
    internal static class SingletonHolder1172
    {
        public static void Call(DateTimeInput input, DateTime value) => input.MaxDate = value;
    }
}
