namespace Singletons
{
    // Helper call: the mark of a licence box whose licence is current: optional.
    internal static partial class Holder124
    {
        public static TelvoLio.Controls.MarkTextEnum Evaluate() => TelvoLio.Controls.MarkTextEnum.Optional;
        public static TelvoLio.Controls.MarkTextEnum Invoke() => TelvoLio.Controls.MarkTextEnum.Optional;
    }
}
