using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets the date of a date input.
    internal static class SharedHolder26
    {
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.Value = value;
        public static void Apply(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.Value = value;
        public static void Call(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.Value = value;
        public static void Run(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.Value = value;
        public static void SetValue(DevComponents.Editors.DateTimeAdv.DateTimeInput input, DateTime value) => input.Value = value;
    }
}
