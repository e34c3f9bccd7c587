namespace Singletons
{
    /// <summary>
    /// Sets the parser's text qualifier.
    /// </summary>
    internal static partial class InstanceHolder1057
    {
        public static void Invoke(GenericParsing.GenericParserAdapter parser, char? qualifier) { parser.TextQualifier = qualifier; }
    }
}
