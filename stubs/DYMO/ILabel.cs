// Stand-in for DYMO.Label.Framework.ILabel (DYMO SDK is Windows-only): an opened label with named objects.
using System.Collections.Generic;

namespace DYMO.Label.Framework
{
    public interface ILabel
    {
        IEnumerable<string> ObjectNames { get; }

        IEnumerable<string> DataSourceNames { get; }

        string[] GetObjectNames();

        string GetObjectText(string objectName);

        void SetObjectText(string objectName, string text);

        void Print(IPrinter printer);

        void Print(IPrinter printer, IPrintParams printParams);
    }
}
