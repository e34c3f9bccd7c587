using System;

namespace QuickBooksConnector
{
    /// <summary>An error an operation raises itself, with its code ("500": a wrong or missing input) or the name of what failed.</summary>
    internal sealed class AttributeException : Exception
    {
        public readonly string Code;

        public AttributeException(string code, string message) : base(message)
        {
            Code = code;
        }
    }
}
