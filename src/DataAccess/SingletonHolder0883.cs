using System;
using System.Data;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the date of a date input.
    internal static class SingletonHolder0883
    {
        public static DateTime Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput input) => input.Value;
        public static DateTime Apply(DevComponents.Editors.DateTimeAdv.DateTimeInput input) => input.Value;
        public static DateTime GetValue(DevComponents.Editors.DateTimeAdv.DateTimeInput input) => input.Value;
        public static DateTime Run(DevComponents.Editors.DateTimeAdv.DateTimeInput input) => input.Value;
    }
}
