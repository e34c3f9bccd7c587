using System;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio
{
    /// <summary>
    /// The label printing values the export window reads (StaticLists.X in its code), written from their callers: the
    /// workstation, whether a DYMO label printer is installed, the folder of the label files, the delimiter of the stored
    /// printer setting (printer, roll, label file), and the window's captions, which are kept in a table of label texts
    /// that is not shipped.
    /// </summary>
    public static class StaticLists
    {
        /// <summary>The label texts read by index; the table is not shipped, so each read says so.</summary>
        public static readonly LabelStrings LABEL_STRINGS = new LabelStrings();

        /// <summary>The machine the printer settings are kept for.</summary>
        public static string WorkstationName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>True when a DYMO label printer is installed on this machine.</summary>
        public static bool isUsingDYMO
        {
            get { return global::DYMO.Label.Framework.Framework.GetPrinters().Count > 0; }
        }

        /// <summary>The separator of the stored label printer setting (printer, roll and label file), as the inquiry window splits it.</summary>
        public const string PRINTER_DELIMITER = "\\";

        /// <summary>The folder of the program's DYMO label files.</summary>
        public static string Path2DymoLibs
        {
            get { return Path.Combine(Application.StartupPath, "Labels"); }
        }

        /// <summary>A caption of the label table by its key, with the count filled in; the table is not shipped.</summary>
        public static string getConstValue(string key, ref int count)
        {
            throw new NotSupportedException("hidden table LABEL_STRINGS is not shipped (key " + key + ")");
        }

        public sealed class LabelStrings
        {
            public string this[int index]
            {
                get { throw new NotSupportedException("hidden table LABEL_STRINGS is not shipped (index " + index + ")"); }
            }
        }
    }

    /// <summary>Text conversions of the export window (WTStrings.X in its code).</summary>
    public static class WTStrings
    {
        /// <summary>A cell value as a number; empty or unreadable values are 0.</summary>
        public static double StrDbl(object value)
        {
            double result;
            return value != null && double.TryParse(Convert.ToString(value), out result) ? result : 0d;
        }
    }
}
