namespace Singletons
{
    /// <summary>
    /// Sets how many data rows the parser skips first.
    /// </summary>
    internal static partial class ParserOptionHolder
    {
        public static void Invoke(GenericParsing.GenericParserAdapter parser, int rows) { parser.SkipStartingDataRows = rows; }
    }
}
