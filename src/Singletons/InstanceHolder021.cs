using System;

namespace Singletons
{
    /// <summary>
    /// Selects a part of the text of a text box (start, length).
    /// </summary>
    internal static partial class InstanceHolder021
    {
        public static void Invoke(System.Windows.Forms.TextBoxBase box, int start, int length) { box.Select(start, length); }
        public static void Run(System.Windows.Forms.TextBoxBase box, int start, int length) { box.Select(start, length); }
    }
}
