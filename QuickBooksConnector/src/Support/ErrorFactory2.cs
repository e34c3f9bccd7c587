using System;
using System.Data.CData.QuickBooks;
using System.Data.Common;

namespace QuickBooksConnector
{
    /// <summary>Makes the QuickBooksException the ADO.NET classes throw: from a provider code, or wrapping another error.</summary>
    internal static class ErrorFactory2
    {
        public static QuickBooksException Create(int code, string message)
        {
            return new QuickBooksException(message, code);
        }

        public static QuickBooksException FromCode(int code)
        {
            return Create(code, MessageFor(code));
        }

        /// <summary>A QuickBooksException passes unchanged; a connector or operation error keeps its code; anything else becomes 500.</summary>
        public static Exception Wrap(Exception e)
        {
            // An operation's error is the error it wraps; an operation's own error keeps its code ("500").
            while (e is AdapterException && e.InnerException != null)
                e = e.InnerException;
            if (e is AttributeException)
            {
                int code;
                return new QuickBooksException(e.Message, int.TryParse(((AttributeException)e).Code, out code) ? code : 500, e);
            }
            if (e is EngineWrapperException)
                return new QuickBooksException(e.Message, ((EngineWrapperException)e).Code, e);
            if (e is QuickBooksException)
                return e;
            if (e is QbException)
                return new QuickBooksException(e.Message, ((QbException)e).ErrorCode(), e);
            if (e is DbException)
                return e;
            return new QuickBooksException(e.Message, 500, e);
        }

        private static string MessageFor(int code)
        {
            switch (code)
            {
                case 200: return "The connection is already open.";
                case 201: return "The connection is not open.";
                case 240: return "The command has no connection.";
                default: return "Error " + code + ".";
            }
        }
    }
}
