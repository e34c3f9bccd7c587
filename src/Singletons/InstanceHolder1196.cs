namespace Singletons
{
    /// <summary>
    /// A delimited-text parser over a file.
    /// </summary>
    internal static partial class InstanceHolder1196
    {
        public static GenericParsing.GenericParserAdapter Call(string path) { return new GenericParsing.GenericParserAdapter(path); }
    }
}
