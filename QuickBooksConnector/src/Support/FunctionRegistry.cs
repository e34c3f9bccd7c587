using System;
using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>Functions registered through QuickBooksConnection.RegisterFunction, by name.</summary>
    internal static class FunctionRegistry
    {
        private static readonly Dictionary<string, IFunction> functions = new Dictionary<string, IFunction>(StringComparer.OrdinalIgnoreCase);

        public static void RegisterFunction(IFunction function)
        {
            lock (functions)
                functions[function.GetName()] = function;
        }

    }
}
