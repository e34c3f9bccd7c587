/*
 * Saves a new customer row through qbSessionManager and, once an ID comes back, records it in the
 * list connection, the in-memory customers table and a cross-reference entry, then saves an
 * optional ship-to address tied to that ID. SaveCustomer reads and writes shared fields
 * (customerRow, addressRow, qbCustomerID and status flags), while CreateShipToRow copies
 * addressRow into a fresh, detached row with its own column set.
 */
#region Using Directives
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using TelvoLio.Properties;
using System.Data.Odbc;
using Singletons;
#endregion

namespace TelvoLio.QBCustomer {
    public partial class AddQBCustomer : OfficeForm {
        #region Private Methods

        private void SaveCustomer() {
            // The ID returned by SaveRow is stored in qbCustomerID inside the condition, so it is
            // set even when null or empty sends control to the else branch.
            if (!String.IsNullOrEmpty(qbCustomerID = qbSessionManager.SaveRow(customerRow))) {
                qbCustomersDT.TableName = StringResources.GetString(66511);

                // The returned ID is written into the row before InsertRow, so the list connection
                // receives the row with its ID already set.
                customerRow[StringResources.GetString(8811)] = qbCustomerID;

                listConnection.InsertRow(customerRow);

                // This column is overwritten after InsertRow, so the list connection got the
                // earlier value while the in-memory table gets customerName.
                customerRow[StringResources.GetString(56673)] = customerName;

                // Inserting at Rows.Count appends the row at the end of the table.
                qbCustomersDT.Rows.InsertAt(customerRow, qbCustomersDT.Rows.Count);

                // AcceptChanges marks the table's rows Unchanged, so this insert is not reported
                // later as a pending change.
                qbCustomersDT.AcceptChanges();

                dbConnection.InsertQBCustomerxRef(customerName, qbCustomerID, customerMemo);

                // Both status flags come from IntConstants lookups compared with zero rather than
                // from literal booleans.
                newqbCustomer = IntConstants.GetIndex(34988) != 0;
                qbCustomerAdded = IntConstants.GetIndex(34992) != 0;
                // The address is saved only after the customer ID exists, because that ID is
                // copied into addressRow as its link column first; the ID returned for the address
                // is not checked before use.
                if (hasSecondaryAddress) {
                    addressRow[StringResources.GetString(54459)] = qbCustomerID;
                    shipToAddressTable.TableName = StringResources.GetString(59416);
                    qbShipToAddressID = qbSessionManager.SaveRow(addressRow);
                    addressRow[StringResources.GetString(8811)] = qbShipToAddressID;
                    listConnection.InsertRow(addressRow);
                }
            }
            else {
                // A null or empty ID from SaveRow leaves every table untouched and only sets this
                // flag.
                qbCustomerAdded = IntConstants.GetIndex(34996) != 0;
            }
        }

        /// <summary>
        /// Builds a one-row shape with fourteen string columns plus one bool column, then copies
        /// twelve values from addressRow by ToString; the two columns that receive no value stay
        /// DBNull.
        /// </summary>
        private DataRow CreateShipToRow() {
            DataTable tempdt = new DataTable();

            tempdt.Columns.Add(StringResources.GetString(54459), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(16791), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67632), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67657), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67684), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67711), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67926), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67953), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67738), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67763), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67790), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67827), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67858), typeof(string));

            tempdt.Columns.Add(StringResources.GetString(67883), typeof(bool));

            tempdt.TableName = StringResources.GetString(59416);

            // NewRow creates a detached row, so the caller gets it without it being added to
            // tempdt.Rows.
            DataRow newCustomerRow = tempdt.NewRow();

            newCustomerRow[StringResources.GetString(54459)] = addressRow[StringResources.GetString(54459)].ToString();

            newCustomerRow[StringResources.GetString(16791)] = addressRow[StringResources.GetString(16791)].ToString();

            newCustomerRow[StringResources.GetString(67632)] = addressRow[StringResources.GetString(59395)].ToString();

            newCustomerRow[StringResources.GetString(67657)] = addressRow[StringResources.GetString(59623)].ToString();

            newCustomerRow[StringResources.GetString(67684)] = addressRow[StringResources.GetString(59646)].ToString();

            newCustomerRow[StringResources.GetString(67711)] = addressRow[StringResources.GetString(59669)].ToString();

            newCustomerRow[StringResources.GetString(67926)] = addressRow[StringResources.GetString(59692)].ToString();

            newCustomerRow[StringResources.GetString(67953)] = addressRow[StringResources.GetString(59715)].ToString();

            newCustomerRow[StringResources.GetString(67738)] = addressRow[StringResources.GetString(59738)].ToString();

            newCustomerRow[StringResources.GetString(67763)] = addressRow[StringResources.GetString(59759)].ToString();

            newCustomerRow[StringResources.GetString(67790)] = addressRow[StringResources.GetString(59782)].ToString();

            // The string form of the source value goes into the bool column, where the DataTable
            // converts it to bool.
            newCustomerRow[StringResources.GetString(67883)] = addressRow[StringResources.GetString(67340)].ToString();

            return newCustomerRow;
        }

        #endregion

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then always
        /// defers to the base form's Dispose.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
