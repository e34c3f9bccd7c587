using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// The error an operation ends with: it wraps what went wrong inside (a QuickBooks error, a missing input), or
    /// carries a message of its own. The statement layer hands the inner error's code on.
    /// </summary>
    internal sealed class AdapterException : Exception
    {
        public AdapterException(Exception inner) : base(inner == null ? "" : inner.Message, inner)
        {
        }

        public AdapterException(string message) : base(message)
        {
        }
    }
}
