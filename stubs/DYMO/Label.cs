// Stand-in for DYMO.Label.Framework.Label (DYMO SDK is Windows-only): reads a .label file (XML), keeps the text of
// its named objects and prints them, one line per object, on the chosen printer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Xml.Linq;

namespace DYMO.Label.Framework
{
    public sealed class Label : ILabel
    {
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private Label(string fileName)
        {
            FileName = fileName;
            XDocument document = XDocument.Load(fileName);
            // Every element named "...Object" with a <Name> child is one label object; its text is the
            // concatenated <String>/<Text> content below it, if any.
            foreach (XElement element in document.Descendants().Where(e => e.Name.LocalName.EndsWith("Object", StringComparison.Ordinal)))
            {
                XElement nameElement = element.Elements().FirstOrDefault(e => e.Name.LocalName == "Name");
                if (nameElement == null || string.IsNullOrEmpty(nameElement.Value) || texts.ContainsKey(nameElement.Value))
                    continue;
                names.Add(nameElement.Value);
                string text = string.Concat(element.Descendants().Where(e => (e.Name.LocalName == "String" || e.Name.LocalName == "Text") && !e.HasElements).Select(e => e.Value));
                texts[nameElement.Value] = text;
            }
        }

        public string FileName { get; private set; }

        public IEnumerable<string> ObjectNames
        {
            get { return names.ToArray(); }
        }

        public IEnumerable<string> DataSourceNames
        {
            get { return names.ToArray(); }
        }

        public static ILabel Open(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            return new Label(fileName);
        }

        public string[] GetObjectNames()
        {
            return names.ToArray();
        }

        public string GetObjectText(string objectName)
        {
            string text;
            if (!texts.TryGetValue(objectName, out text))
                throw new ArgumentException("The label has no object named " + objectName + ".", nameof(objectName));
            return text;
        }

        public void SetObjectText(string objectName, string text)
        {
            if (!texts.ContainsKey(objectName))
                throw new ArgumentException("The label has no object named " + objectName + ".", nameof(objectName));
            texts[objectName] = text ?? string.Empty;
        }

        public void Print(IPrinter printer)
        {
            Print(printer, new LabelWriterPrintParams());
        }

        public void Print(IPrinter printer, IPrintParams printParams)
        {
            if (printer == null)
                throw new ArgumentNullException(nameof(printer));
            using (PrintDocument document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = printer.Name;
                if (!document.PrinterSettings.IsValid)
                    throw new InvalidOperationException("The printer " + printer.Name + " is not installed.");
                if (printParams != null)
                {
                    document.PrinterSettings.Copies = (short)Math.Max(1, printParams.Copies);
                    if (!string.IsNullOrEmpty(printParams.JobTitle))
                        document.DocumentName = printParams.JobTitle;
                }
                document.PrintPage += (sender, e) =>
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
                    {
                        float y = e.MarginBounds.Top;
                        foreach (string name in names)
                        {
                            string text = texts[name];
                            if (string.IsNullOrEmpty(text))
                                continue;
                            e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left, y);
                            y += font.GetHeight(e.Graphics);
                        }
                    }
                };
                document.Print();
            }
        }
    }
}
