// Stand-in for DYMO.Label.Framework.Printers (DYMO SDK is Windows-only): the DYMO printers installed on this machine,
// found among the system's printers by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace DYMO.Label.Framework
{
    public sealed class Printers : IEnumerable<IPrinter>
    {
        private readonly List<IPrinter> printers = new List<IPrinter>();

        public Printers()
        {
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                if (name.IndexOf("DYMO", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("LabelWriter", StringComparison.OrdinalIgnoreCase) >= 0)
                    printers.Add(new LabelWriterPrinter(name));
            }
        }

        public int Count
        {
            get { return printers.Count; }
        }

        public IPrinter this[int index]
        {
            get { return printers[index]; }
        }

        /// <summary>The printer of that name, or null when no such DYMO printer is installed.</summary>
        public IPrinter this[string name]
        {
            get { return printers.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IPrinter GetPrinter(string name)
        {
            return this[name];
        }

        public IEnumerator<IPrinter> GetEnumerator()
        {
            return printers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private sealed class LabelWriterPrinter : ILabelWriterPrinter
        {
            public LabelWriterPrinter(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }

            public bool IsTwinTurbo
            {
                get { return Name.IndexOf("Twin", StringComparison.OrdinalIgnoreCase) >= 0; }
            }

            public bool IsAutoLabelRecognitionSupported
            {
                get { return false; }
            }

            public bool SupportsAdvancedFeatures
            {
                get { return IsTwinTurbo; }
            }
        }
    }
}
