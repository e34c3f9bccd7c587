using System;

namespace Singletons
{
    /// <summary>
    /// The value of an input control (a check box: checked; a date input: its date).
    /// </summary>
    internal static partial class ValueReader
    {
        public static bool Invoke(System.Windows.Forms.CheckBox box) { return box.Checked; }
        public static DateTime Invoke(System.Windows.Forms.DateTimePicker input) { return input.Value; }
    }
}
