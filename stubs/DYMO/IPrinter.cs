// Stand-in for DYMO.Label.Framework.IPrinter (DYMO SDK is Windows-only): a label printer installed on this machine.
namespace DYMO.Label.Framework
{
    public interface IPrinter
    {
        string Name { get; }
    }
}
