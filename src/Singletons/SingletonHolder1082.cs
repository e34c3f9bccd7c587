namespace Singletons
{
    // Helper call: the mark (watermark kind) the licence box shows.
    internal static partial class SingletonHolder1082
    {
        public static void Invoke(TelvoLio.Controls.TextBoxBase box, TelvoLio.Controls.MarkTextEnum mark) => box.MarkTextType = mark;
    }
}
