// Stand-in for DYMO.Label.Framework.RollSelection (DYMO SDK is Windows-only): which roll of a Twin Turbo prints.
namespace DYMO.Label.Framework
{
    public enum RollSelection
    {
        Auto,
        Left,
        Right
    }
}
