// Stand-in for DYMO.Label.Framework.LabelWriterPrintParams (DYMO SDK is Windows-only).
namespace DYMO.Label.Framework
{
    public class LabelWriterPrintParams : ILabelWriterPrintParams
    {
        public LabelWriterPrintParams()
        {
            Copies = 1;
            RollSelection = RollSelection.Auto;
        }

        public int Copies { get; set; }

        public string JobTitle { get; set; }

        public RollSelection RollSelection { get; set; }
    }
}
