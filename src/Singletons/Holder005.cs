namespace Singletons
{
    // Helper call: the mark of a licence box whose licence date has passed: required.
    internal static partial class Holder005
    {
        public static TelvoLio.Controls.MarkTextEnum Evaluate() => TelvoLio.Controls.MarkTextEnum.Required;
        public static TelvoLio.Controls.MarkTextEnum Invoke() => TelvoLio.Controls.MarkTextEnum.Required;
    }
}
