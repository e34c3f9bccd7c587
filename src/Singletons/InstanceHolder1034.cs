namespace Singletons
{
    /// <summary>
    /// Sets whether the parser reads the first row as the header.
    /// </summary>
    internal static partial class InstanceHolder1034
    {
        public static void Invoke(GenericParsing.GenericParserAdapter parser, bool header) { parser.FirstRowHasHeader = header; }
    }
}
