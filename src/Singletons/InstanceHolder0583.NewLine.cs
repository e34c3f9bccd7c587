using System;

namespace Singletons
{
    /// <summary>
    /// The line break put after each address or memo line (the readable copy, QBSalesInvoice.DisplayShipToAddress.cs, passes
    /// Environment.NewLine in the same place).
    /// </summary>
    internal static partial class InstanceHolder0583
    {
        public static string Get()
        {
            return Environment.NewLine;
        }
    }
}
