using System;

namespace DataAccess
{
    // Helper call: caps a date input at the given date (MaxDate), as the disposition windows do before setting its value.
    internal static class SingletonHolder45
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.MaxDate = value;
        public static void Apply(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.MaxDate = value;
    }
}
