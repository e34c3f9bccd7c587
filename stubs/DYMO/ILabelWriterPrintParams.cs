// Stand-in for DYMO.Label.Framework.ILabelWriterPrintParams (DYMO SDK is Windows-only): LabelWriter job options.
namespace DYMO.Label.Framework
{
    public interface ILabelWriterPrintParams : IPrintParams
    {
        RollSelection RollSelection { get; set; }
    }
}
