using System.Collections.Generic;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// Session values the main window loads from the settings table (tax and form options), the
    /// label printer count, and reference values kept by name once read from the database.
    /// </summary>
    public static class AppVars
    {
        private static readonly Dictionary<string, string> storedValues = new Dictionary<string, string>();

        public static bool TaxAmt95 { get; set; }
        public static bool TaxAmt127NoSN { get; set; }
        public static bool LogForm4473 { get; set; }
        public static bool FreeECellcase { get; set; }
        public static bool TaxAmount5 { get; set; }
        public static bool TaxAmount127 { get; set; }
        public static bool TaxAmount4473 { get; set; }
        public static bool HasPresetParameters { get; set; }
        public static int DymoPrinterCount { get; set; }
        public static bool HasDymoPrinters { get; set; }

        public static bool HasStoredValue(string name)
        {
            return storedValues.ContainsKey(name);
        }

        public static void StoreValue(string name, string value)
        {
            storedValues[name] = value;
        }
    }
}
