using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// Base of the searches that answer with records of any kind (EntitySearch, DeletedEntitySearch,
    /// DeletedTransactionSearch): the query type named by the querytype input, the largest number of records asked for,
    /// and each record found written as a row (xmlentry: the record's XML; its elements as outputs of their names).
    /// </summary>
    internal class DeletedSearchBase : QbXmlBuilder
    {
        /// <summary>The querytype input's names, at the search record's query type (see SearchQuery).</summary>
        private static readonly string[] QueryTypes =
        {
            "", "Vendor", "Employee", "Bill", "Invoice", "CreditMemo", "VendorCredit", "SalesReceipt", "PurchaseOrder", "Check",
            "CCCredit", "CCCharge", "Customer", "Estimate", "SalesOrder", "TimeTracking", "ReceivePayment", "JournalEntry", "Item", "Account",
            "Deposit", "InventoryAdjustment", "PriceLevel", "Class", "CustomerType", "JobType", "PaymentMethod", "PayrollItemWage",
            "SalesTaxCode", "ShipMethod", "SalesRep", "VendorType", "BillToPay", "ItemAssembliesCanBuild", "ListDeleted",
            "Preferences", "ReceivePaymentToDeposit", "SalesTaxPaymentCheck", "TxnDeleted", "ItemReceipt", "BillPaymentCheck",
            "BillPaymentCharge", "StatementCharge", "VehicleMileage",
        };

        /// <summary>The query type of a querytype input (OtherTransaction 100, OtherList 101); an unknown one throws.</summary>
        protected internal int x(string queryType)
        {
            if (StringHelper.m(queryType, "OtherTransaction"))
                return 100;
            if (StringHelper.m(queryType, "OtherList"))
                return 101;
            for (int i = 1; i < QueryTypes.Length; i++)
                if (StringHelper.m(queryType, QueryTypes[i]))
                    return i;
            throw ErrorFactory.CreateError("500", "An unknown querytype was specified: {0}.", queryType);
        }

        /// <summary>Asks QuickBooks for no more records than the maxresults input (when given).</summary>
        protected internal void E(RequestContext3 context, ResultBuffer search)
        {
            string max = context.jq("maxresults");
            if (StringHelpers.mj(max))
                return;
            int count;
            try
            {
                count = (int)BoolConverter.u(max);
            }
            catch (Exception)
            {
                throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", "MaxResults");
            }
            if (count > 0)
                search.F(count);
        }

        /// <summary>Writes a record found (its Ret element) as a row; rowsNext, when given, is the next page's token.</summary>
        protected internal void x(RequestContext3 context, string xml, string rowsNext)
        {
            context.Hf("xmlentry", xml);
            XmlPathNavigator navigator = new XmlPathNavigator();
            navigator.Q(true);
            navigator.Qy(xml);
            navigator.QL("/");
            FlattenAggregates(context, navigator, "/" + navigator.T());
            if (!StringHelpers.mj(rowsNext))
                context.Hf("rows@next", rowsNext);
            context.XU();
        }
    }
}
