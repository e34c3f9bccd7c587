namespace Singletons
{
    /// <summary>
    /// The rows a parser read.
    /// </summary>
    internal static partial class SingletonHolder117
    {
        public static System.Data.DataTable Invoke(GenericParsing.GenericParserAdapter parser) { return parser.GetDataTable(); }
    }
}
