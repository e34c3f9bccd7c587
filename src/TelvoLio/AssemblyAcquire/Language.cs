using System;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// Hidden table: the firearm drop-down's captions and column names (Language.Strings.X); its
    /// data is not shipped with the project. Every read says so plainly.
    /// </summary>
    internal static class Language
    {
        internal static class Strings
        {
            public static string ALL_ITEMS => throw Missing("ALL_ITEMS");
            public static string CALIBER => throw Missing("CALIBER");
            public static string CBO => throw Missing("CBO");
            public static string COOName => throw Missing("COOName");
            public static string Caliber => throw Missing("Caliber");
            public static string Customer => throw Missing("Customer");
            public static string CustomerName => throw Missing("CustomerName");
            public static string Description => throw Missing("Description");
            public static string Importer => throw Missing("Importer");
            public static string Index => throw Missing("Index");
            public static string MFG => throw Missing("MFG");
            public static string Manufacturer => throw Missing("Manufacturer");
            public static string Model => throw Missing("Model");
            public static string Name => throw Missing("Name");
            public static string SKU => throw Missing("SKU");
            public static string TYPE => throw Missing("TYPE");
            public static string Vendor => throw Missing("Vendor");
            public static string VendorName => throw Missing("VendorName");

            private static NotSupportedException Missing(string name) => new NotSupportedException("hidden table Language.Strings is not shipped (name " + name + ")");
        }
    }

    /// <summary>
    /// A text box of the firearm entry panel that the firearm drop-downs make read-only or editable
    /// with their list (ComboBoxFirearms.SetReadOnly).
    /// </summary>
    public class TextBoxFirearms : TelvoLio.Controls.TextBoxBase
    {
    }
}
