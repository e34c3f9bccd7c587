// Stand-in for DYMO.Label.Framework.IPrintParams (DYMO SDK is Windows-only): options of one print job.
namespace DYMO.Label.Framework
{
    public interface IPrintParams
    {
        int Copies { get; set; }

        string JobTitle { get; set; }
    }
}
