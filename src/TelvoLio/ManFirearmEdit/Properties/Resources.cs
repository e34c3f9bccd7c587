using System;

namespace TelvoLio.ManFirearmEdit.Properties
{
    // Hidden table: the firearm edit window's texts (Resources.M_n); its data is not shipped with the project. Every read says so plainly.
    internal static class Resources
    {
        public static string M_7472 => throw Missing(7472);
        public static string M_8331 => throw Missing(8331);
        public static string M_8335 => throw Missing(8335);
        public static string M_8361 => throw Missing(8361);
        public static string M_8363 => throw Missing(8363);
        public static string M_8528 => throw Missing(8528);
        public static string M_45824 => throw Missing(45824);
        public static string M_46983 => throw Missing(46983);
        public static string M_82883 => throw Missing(82883);
        public static string M_82908 => throw Missing(82908);
        public static string M_82947 => throw Missing(82947);
        public static string M_82976 => throw Missing(82976);
        public static string M_83067 => throw Missing(83067);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table Resources is not shipped (index " + index + ")");
    }
}
