// Stand-in for DYMO.Label.Framework.ILabelWriterPrinter (DYMO SDK is Windows-only): a LabelWriter printer.
namespace DYMO.Label.Framework
{
    public interface ILabelWriterPrinter : IPrinter
    {
        /// <summary>True for a model with two label rolls (Twin Turbo).</summary>
        bool IsTwinTurbo { get; }

        bool IsAutoLabelRecognitionSupported { get; }

        /// <summary>True when the printer takes print options beyond copies, such as the roll to use.</summary>
        bool SupportsAdvancedFeatures { get; }
    }
}
