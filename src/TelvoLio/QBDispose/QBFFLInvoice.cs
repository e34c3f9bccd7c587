/*
 * Loads the form's lookup data into DataTable fields with DBConnectUtil.executeDataTable on one
 * shared connection, then derives an invoice number from invoiceTable3. Every query text and
 * option is fetched by index from StringResources and IntConstants rather than written inline. The
 * customer table gets a computed column after loading, and two tables get an extra row through
 * AddInvoiceRow. ReadInvoiceNumber sets both invoiceNumber and companyCode, which invoiceTable3
 * must already be filled for.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Data;
using System.Text;
using System.Windows;

namespace TelvoLio.QBDispose
{
    public partial class QBFFLInvoice : OfficeForm
    {
        /// <summary>
        /// Tables load one after another in this order; each call passes a query, two integer
        /// options, up to three extra strings and a flag that is true when its IntConstants value
        /// is nonzero.
        /// </summary>
        private void LoadTables() {
            billTable =         DBConnectUtil.executeDataTable(connection, StringResources.GetString(48059), IntConstants.GetIndex(21084), IntConstants.GetIndex(21088), "", "", "", IntConstants.GetIndex(21092) != 0);

            AccountTable =      DBConnectUtil.executeDataTable(connection, StringResources.GetString(56385), IntConstants.GetIndex(21096), IntConstants.GetIndex(21100), StringResources.GetString(56519), "", "", IntConstants.GetIndex(21104) != 0);

            customerTable =     DBConnectUtil.executeDataTable(connection, StringResources.GetString(56556), IntConstants.GetIndex(21108), IntConstants.GetIndex(21112), "", "", "", IntConstants.GetIndex(21116) != 0);

            // The column is added after the rows exist, so it starts empty on every customer row
            // until the loop below fills it.
            DataColumn lNewColumn = customerTable.Columns.Add(StringResources.GetString(56673), typeof(System.String));

            foreach (DataRow row in customerTable.Rows) {
                // Each row takes one of two forms: if the first field reads as empty, which a
                // DBNull value also does through ToString, the new column copies a single other
                // field; otherwise it is formatted from three fields.
                if (string.IsNullOrEmpty(row[StringResources.GetString(17181)].ToString())) {
                    row[StringResources.GetString(56673)] = row[StringResources.GetString(16791)].ToString();
                } else {
                    row[StringResources.GetString(56673)] = string.Format(StringResources.GetString(56696), row[StringResources.GetString(17181)].ToString(), row[StringResources.GetString(17135)].ToString(), row[StringResources.GetString(17154)].ToString());
                }
            }

            // Commits the computed values so the customer rows are not left marked as modified by
            // the column fill.
            customerTable.AcceptChanges();

            PaymentTermsTable = DBConnectUtil.executeDataTable(connection, StringResources.GetString(56721), IntConstants.GetIndex(21120), IntConstants.GetIndex(21124), "", "", "", IntConstants.GetIndex(21128) != 0);

            ShipMethodTable =   DBConnectUtil.executeDataTable(connection, StringResources.GetString(56818), IntConstants.GetIndex(21132), IntConstants.GetIndex(21136), StringResources.GetString(24676), StringResources.GetString(24701), "", IntConstants.GetIndex(21140) != 0);

            ProductTable =      DBConnectUtil.executeDataTable(connection, StringResources.GetString(57008), IntConstants.GetIndex(21144), IntConstants.GetIndex(21148), "", "", "", IntConstants.GetIndex(21152) != 0);

            creditTable =       DBConnectUtil.executeDataTable(connection, StringResources.GetString(57099), IntConstants.GetIndex(21156), IntConstants.GetIndex(21160), "", "", "", IntConstants.GetIndex(21164) != 0);

            // This query text is built by combining a resource string with
            // SingletonHolder31.GetText(), unlike the fixed query texts around it.
            LineItemsTable = DBConnectUtil.executeDataTable(connection, InstanceHolder0082.Create(StringResources.GetString(57192), SingletonHolder31.GetText()), IntConstants.GetIndex(21168), IntConstants.GetIndex(21172), "", "", "", IntConstants.GetIndex(21176) != 0);

            ColumnSourceTable = DBConnectUtil.executeDataTable(connection, StringResources.GetString(48219), IntConstants.GetIndex(21180), IntConstants.GetIndex(21184), "", "", "", IntConstants.GetIndex(21188) != 0);

            itemTable = DBConnectUtil.executeDataTable(connection, StringResources.GetString(48140), IntConstants.GetIndex(21192), IntConstants.GetIndex(21196), "", "", "", IntConstants.GetIndex(21200) != 0);

            ClassTable = DBConnectUtil.executeDataTable(connection, StringResources.GetString(57257), IntConstants.GetIndex(21204), IntConstants.GetIndex(21208), "", "", "", IntConstants.GetIndex(21212) != 0);

            // ClassTable and TaxCodeTable are the only tables passed through AddInvoiceRow, each
            // right after it loads.
            AddInvoiceRow(ClassTable);

            TaxCodeTable = DBConnectUtil.executeDataTable(connection, StringResources.GetString(57348), IntConstants.GetIndex(21216), IntConstants.GetIndex(21220), "", "", "", IntConstants.GetIndex(21224) != 0);

            AddInvoiceRow(TaxCodeTable);

            journalTable = DBConnectUtil.executeDataTable(connection, StringResources.GetString(57443), IntConstants.GetIndex(21228), IntConstants.GetIndex(21232), StringResources.GetString(57540), "", "", IntConstants.GetIndex(21236) != 0);

            SalesRepTable = DBConnectUtil.executeDataTable(connection, StringResources.GetString(57545), IntConstants.GetIndex(21240), IntConstants.GetIndex(21244), "", "", "", IntConstants.GetIndex(21248) != 0);
        }

        private void ReadInvoiceNumber() {
            // Reading a row index past the end of invoiceTable3.Rows throws, and a DBNull cell
            // yields an empty string.
            string lCurrentNo = invoiceTable3.Rows[IntConstants.GetIndex(21252)][StringResources.GetString(57664)].ToString();

            invoiceNumber = InstanceHolder1062.Apply(InstanceHolder053.Get(CurrencyFormatter.Create()), SingletonHolder39.Convert(lCurrentNo));
            // After this, companyCode and invoiceNumber hold the same value.
            companyCode = invoiceNumber;
        }
    }
}
