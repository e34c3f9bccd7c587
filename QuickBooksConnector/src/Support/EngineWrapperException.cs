using System;

namespace QuickBooksConnector
{
    /// <summary>The error a component (receive payment, sales order, ...) raises for a QuickBooks error: the connector's error, its code kept.</summary>
    internal sealed class EngineWrapperException : Exception
    {
        public readonly int Code;

        public EngineWrapperException(QbException inner) : base(inner.Message, inner)
        {
            Code = inner.ErrorCode();
        }
    }
}
