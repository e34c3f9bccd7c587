/*
 * Completes the sale for the grid's selected row, refreshes the firearm list and shows a desktop
 * alert, then updates the visible item count. CompleteSale reads the Purchaser and SaleId cells
 * and branches on whether SaleId holds text. Only the branch with a sale ID calls
 * LoadFirearmTypes. LoadFirearmTypes turns the grid row count and the ATF abbreviation of each
 * temporary firearm into cost and per-type counts on the shared form4473, then saves that form.
 * runningTotal is a field that persists between calls, so the value passed to each alert keeps
 * growing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Utility;

namespace TelvoLio.Dispositions
{
    public partial class Electronic4473 : UserControl
    {
        /// <summary>
        /// Any exception in the read, check, save or notify steps is shown to the user, and the method
        /// still goes on to refresh the item count below.
        /// </summary>
        private void CompleteSale(object sender, EventArgs e)
        {
            int rowIndex;
            string purchaserName;
            try
            {
                // If no row is selected, indexing SelectedRows throws, and the catch below reports
                // that exception.
                rowIndex = firearmsGrid.SelectedRows[ConstantResolver.ReadInt32(16664)].Index;
                // Value.ToString() throws when a cell is null; the catch then skips every
                // later step in the try block.
                purchaserName = firearmsGrid.Rows[rowIndex].Cells["Purchaser"].Value.ToString();
                // A non-empty SaleId takes the full path: orphan check, reload, alert and save.
                // Otherwise the method only clears the selection and shows a shorter alert.
                if (!string.IsNullOrEmpty(firearmsGrid.Rows[rowIndex].Cells["SaleId"].Value.ToString()))
                {
                    using (DataAccess dataAccess = new DataAccess())
                    {
                        // The cast requires the SaleId cell to hold a boxed int; any other type
                        // throws InvalidCastException, which the catch reports.
                        bool IsOrphanSale = PROC_SalesHistory_CheckIfOrphan_DataTable.CheckIfOrphanSale(dataAccess, (int)firearmsGrid.Rows[rowIndex].Cells["SaleId"].Value);
                        firearmsGrid.ClearSelection();
                        // This reload runs before LoadFirearmTypes, which reads
                        // firearmsGrid.RowCount and TempFirearms.
                        LoadFirearmItems(form4473.ID);
                        // runningTotal is increased before the Alert is built, so each alert
                        // receives the updated value.
                        runningTotal += ConstantResolver.ReadInt32(16668);
                        new Alert("Cliente: " + purchaserName + " - Completada, Siguiente cliente ...", runningTotal, ConstantResolver.ReadInt32(16672), ConstantResolver.ReadInt32(16676), (eDesktopAlertColor)ConstantResolver.ReadInt32(16680), (eAlertPosition)ConstantResolver.ReadInt32(16684)).Show();
                        LoadFirearmTypes();
                    }
                }
                else
                {
                    firearmsGrid.ClearSelection();
                    runningTotal += ConstantResolver.ReadInt32(16688);
                    new Alert("Venta completada, siguiente cliente ...", runningTotal, ConstantResolver.ReadInt32(16692), ConstantResolver.ReadInt32(16696), (eDesktopAlertColor)ConstantResolver.ReadInt32(16700), (eAlertPosition)ConstantResolver.ReadInt32(16704)).Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // This runs on success and after a reported exception alike, so the box always
            // matches the grid's current row count.
            TextBoxX itemCount = outputBox;
            int i = firearmsGrid.Rows.Count;
            itemCount.Text = i.ToString();
        }

        /// <summary>
        /// Reads every ATF firearm type, fills in totals and per-type counts on form4473, then
        /// writes the form through F4473.InsertWithSignature. When CompleteSale calls it, its
        /// exceptions reach that method's catch.
        /// </summary>
        private void LoadFirearmTypes()
        {
            List<ATFFirearmType_Model> Atf;
            using (DataAccess dataAccess = new DataAccess())
            {
                // The type list is copied into Atf before the connection is disposed, so the
                // lookups below need no open DataAccess.
                Atf = ATFFirearmType_Model.GetAll(dataAccess);
            }
            // The branch depends on the grid row count, not on TempFirearms.
            if (firearmsGrid.RowCount > ConstantResolver.ReadInt32(16708))
            {
                // TOTAL_COST stores the row count as a string, for example 3 rows become "3".
                form4473.TOTAL_COST = Convert.ToString(Convert.ToDecimal(firearmsGrid.RowCount));
                form4473.NUMBER_OF_PISTOLS_PURCHASED = ConstantResolver.ReadInt32(16712);
                form4473.NUMBER_OF_RIFLES_PURCHASED = ConstantResolver.ReadInt32(16716);
                form4473.NUMBER_OF_SHOTGUNS_PURCHASED = ConstantResolver.ReadInt32(16720);
                foreach (TempFirearm_Model tempFirearm in TempFirearms)
                {
                    // First throws InvalidOperationException when no ATF type has the firearm's
                    // ID.
                    switch (Atf.Where((ATFFirearmType_Model x) => x.ID == tempFirearm.ATF_TYPE_NUM_ID).Select((ATFFirearmType_Model x) => new { x.ABBREVIATION }).First().ABBREVIATION)
                    {
                        // Abbreviations other than PS, RF and SG match no case, so those firearms
                        // leave every count as it was set above.
                        case "PS":
                            // The count is assigned a fixed value rather than incremented, so
                            // several pistols give the same result as one.
                            form4473.NUMBER_OF_PISTOLS_PURCHASED = ConstantResolver.ReadInt32(16724);
                            break;
                        case "RF":
                            form4473.NUMBER_OF_RIFLES_PURCHASED = ConstantResolver.ReadInt32(16728);
                            break;
                        case "SG":
                            form4473.NUMBER_OF_SHOTGUNS_PURCHASED = ConstantResolver.ReadInt32(16732);
                            break;
                    }
                }
            }
            else
            {
                // When the row count does not exceed the threshold, a dash is stored instead of a
                // number.
                form4473.TOTAL_COST = "-";
            }
            // The save runs in both branches with a fresh DataAccess, after the first connection
            // has been disposed.
            using (DataAccess dataAccess2 = new DataAccess())
            {
                F4473.InsertWithSignature(dataAccess2, this.form4473);
            }
        }

        private void HandleRefresh(object sender, EventArgs e)
        {
            ResetForm();
            // IsDirty is true only when the resolved value is nonzero.
            this.IsDirty = ConstantResolver.ReadInt32(16736) != 0;
        }

        /// <summary>
        /// Builds a string by joining cSTSNumber, the sale ID and a series of labels. After each
        /// label it appends DateTime.Today formatted with that same label text used as a custom
        /// format string.
        /// </summary>
        private string BuildDateStamp(int SaleId, string cSTSNumber)
        {
            string MainSaleNumber = cSTSNumber + " (PadreNo:" + SaleId.ToString();
            string TSNum = " Unidades de la Transferencia: ";
            DateTime today2 = DateTime.Today;
            string value2 = MainSaleNumber + TSNum + today2.ToString(" Unidades de la Transferencia: ");
            string PurchaserName = " (Cliente: ";
            today2 = DateTime.Today;
            string value3 = value2 + PurchaserName + today2.ToString(" (Cliente: ");
            string text = " - ";
            today2 = DateTime.Today;
            string value4 = value3 + text + today2.ToString(" - ");
            string text2 = " / Cântidad de Armas en Venta:";
            today2 = DateTime.Today;
            string value5 = value4 + text2 + today2.ToString(" / Cântidad de Armas en Venta:");
            string text3 = " Unidades de la Transferencia: ";
            today2 = DateTime.Today;
            string value6 = value5 + text3 + today2.ToString(" Unidades de la Transferencia: ");
            string text4 = " – Valor: $";
            today2 = DateTime.Today;
            string value7 = value6 + text4 + today2.ToString(" – Valor: $");
            string text5 = ", Visto Por El Vendedor: ";
            today2 = DateTime.Today;
            string value8 = value7 + text5 + today2.ToString(", Visto Por El Vendedor: ");
            string text6 = " ID. No. ";
            today2 = DateTime.Today;
            string value9 = value8 + text6 + today2.ToString(" ID. No. ");
            string text7 = " - Expira: ";
            today2 = DateTime.Today;
            string value10 = value9 + text7 + today2.ToString(" - Expira: ");
            string text8 = " - Teléfono: ";
            today2 = DateTime.Today;
            string value11 = value10 + text8 + today2.ToString(" - Teléfono: ");
            string text9 = " - Asistido por: ";
            today2 = DateTime.Today;
            string value12 = value11 + text9 + today2.ToString(" - Asistido por: ");
            string text10 = " - Tipo de venta: ";
            today2 = DateTime.Today;
            string text11 = value12 + text10 + today2.ToString(" - Tipo de venta: ");
            string text12 = " - Tipo de Identificacion:: ";
            today2 = DateTime.Today;
            // The last label is both concatenated and used as the format for the final date piece,
            // exactly like the earlier steps.
            return text11 + text12 + today2.ToString(" - Tipo de Identificacion:: ");
        }
    }
}
