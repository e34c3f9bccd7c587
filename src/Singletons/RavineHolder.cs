namespace Singletons
{
    /// <summary>
    /// Sets the most rows the parser reads.
    /// </summary>
    internal static partial class RavineHolder
    {
        public static void Invoke(GenericParsing.GenericParserAdapter parser, int rows) { parser.MaxRows = rows; }
    }
}
