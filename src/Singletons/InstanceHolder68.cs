namespace Singletons
{
    /// <summary>
    /// Sets the parser's column delimiter.
    /// </summary>
    internal static partial class InstanceHolder68
    {
        public static void Invoke(GenericParsing.GenericParserAdapter parser, char? delimiter) { parser.ColumnDelimiter = delimiter; }
    }
}
