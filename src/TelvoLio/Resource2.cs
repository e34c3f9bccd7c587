namespace TelvoLio
{
    /// <summary>
    /// Texts and column names of the FFL invoice window. Strongly typed access to the "Resource2" resources by name; the resource file itself is not
    /// shipped with the project, so a lookup finds no entry and gives null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Resource2
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.Resource2", typeof(Resource2).Assembly);
                return resourceMan;
            }
        }

        private static string Get(string name)
        {
            try { return ResourceManager.GetString(name, Culture); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        internal static string InvoiceNumber => Get("InvoiceNumber");
        internal static string LB => Get("LB");
        internal static string QBFFLCustomerName => Get("QBFFLCustomerName");
        internal static string QBFFLInvoiceBillAddr_Addr1 => Get("QBFFLInvoiceBillAddr_Addr1");
        internal static string QBFFLInvoiceBillAddr_Addr2 => Get("QBFFLInvoiceBillAddr_Addr2");
        internal static string QBFFLInvoiceBillAddr_Addr3 => Get("QBFFLInvoiceBillAddr_Addr3");
        internal static string QBFFLInvoiceBillAddr_Addr4 => Get("QBFFLInvoiceBillAddr_Addr4");
        internal static string QBFFLInvoiceBillAddr_Addr5 => Get("QBFFLInvoiceBillAddr_Addr5");
        internal static string QBFFLInvoiceBillAddr_City => Get("QBFFLInvoiceBillAddr_City");
        internal static string QBFFLInvoiceBillAddr_PostalCode => Get("QBFFLInvoiceBillAddr_PostalCode");
        internal static string QBFFLInvoiceBillAddr_State => Get("QBFFLInvoiceBillAddr_State");
        internal static string QBFFLInvoiceInQBId => Get("QBFFLInvoiceInQBId");
        internal static string QBFFLInvoiceInQBIdEquals => Get("QBFFLInvoiceInQBIdEquals");
        internal static string QBFFLInvoiceMANUALLYNOMATCH => Get("QBFFLInvoiceMANUALLYNOMATCH");
        internal static string Separator => Get("Separator");
        internal static string StatePrefix => Get("StatePrefix");
        internal static string s => Get("s");
    }
}
