// Stand-in for DYMO.Label.Framework.Framework (DYMO SDK is Windows-only): the SDK's entry points.
namespace DYMO.Label.Framework
{
    public static class Framework
    {
        public static Printers GetPrinters()
        {
            return new Printers();
        }

        public static ILabel Open(string fileName)
        {
            return Label.Open(fileName);
        }

        public static ILabelWriterPrintParams CreateLabelWriterPrintParams()
        {
            return new LabelWriterPrintParams();
        }
    }
}
