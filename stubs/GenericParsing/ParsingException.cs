// Stand-in for GenericParsing.ParsingException (delimited-text reader, not served here): the data could not be parsed.
using System;

namespace GenericParsing
{
    public class ParsingException : Exception
    {
        public ParsingException(string message) : base(message)
        {
        }
    }
}
