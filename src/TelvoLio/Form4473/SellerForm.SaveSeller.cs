/*
 * Gathers buyer, seller and firearm values from the form's controls into a queried table and saves
 * them as one record. SaveSeller first loads two tables and a prior value using the current
 * recordId. It then fills the second table's columns from text boxes and combo boxes, gets a new
 * recordId from that table, and writes three more fields. After that it validates against the
 * prior value and relinks the rows from the first query to the new id. The recordId field is both
 * the input and the output, so every read that needs the old id must come before it is
 * overwritten.
 */
using DevComponents.DotNetBar;
#region Using Namespaces
using System;
using System.Data;
#endregion

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are the database and recordId fields
        /// plus the controls' current contents, and its result is the reassigned recordId and the
        /// saved rows.
        /// </summary>
        private void SaveSeller()
        {
            // Queried with the recordId as it stands on entry. These rows are relinked to the new
            // id at the end, so this query must stay ahead of the reassignment. The last argument
            // is a bool made by comparing a constant to zero.
            DataTable existingRows = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(69025), recordId, Helpers.IntConstants.Get(29656), "", "", "", Helpers.IntConstants.Get(29660) != 0);
            Helpers.ColumnSetter.Apply(existingRows, Helpers.StringResources.GetString(69169));
            // Read before any write, so validation later compares the saved record with what was
            // held before this save.
            string previousValue = Helpers.ValueReader.Read(database, recordId);
            // Also keyed by the entry recordId. This table receives all the column writes below
            // and is what ValueLookup.Find turns into the new id.
            DataTable sellerTable = Helpers.DataQuery.RunQuery(database, Helpers.StringResources.GetString(69198), recordId, Helpers.IntConstants.Get(29664), "", "", "", Helpers.IntConstants.Get(29668) != 0);
            Helpers.ColumnSetter.Apply(sellerTable, Helpers.StringResources.GetString(69396));
            // Each write below picks its target with RowAccessor.GetColumns and its own constant
            // index, and names the column by a resource string. Adding a field means pairing a new
            // index with a new resource id.
            var rows = Helpers.TableAccessor.GetRows(sellerTable);

            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29672)), Helpers.StringResources.GetString(24696), Helpers.IntConstants.Get(29676));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29680)), Helpers.StringResources.GetString(12875), Helpers.ControlText.GetText(buyerAddressTextBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29684)), Helpers.StringResources.GetString(12930), Helpers.ControlText.GetText(buyerLicenseTextBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29688)), Helpers.StringResources.GetString(12987), Helpers.ControlText.GetText(buyerNameTextBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29692)), Helpers.StringResources.GetString(13083), Helpers.ControlText.GetText(buyerStateComboBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29696)), Helpers.StringResources.GetString(13054), Helpers.ControlText.GetText(buyerCityTextBox));
            // Unlike the write just above for the same combo, which stores its display text, this
            // value comes from the combo's ComboDataDT rows. The index comes from
            // ColumnNameLookup, the field is read by a resource-named key, and ComboValueSelector
            // converts it.
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29700)), Helpers.StringResources.GetString(66679),
                Helpers.ComboValueSelector.ToValue(Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(buyerStateComboBox.ComboDataDT), Helpers.ColumnNameLookup.GetIndex(buyerStateComboBox)), Helpers.StringResources.GetString(2289))));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29704)), Helpers.StringResources.GetString(13232), Helpers.ControlText.GetText(buyerIdTypeComboBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29708)), Helpers.StringResources.GetString(13307), Helpers.ControlText.GetText(expiryBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29712)), Helpers.StringResources.GetString(13392), Helpers.ControlText.GetText(addressBox2));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29716)), Helpers.StringResources.GetString(13481), Helpers.ControlText.GetText(birthMonthBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29720)), Helpers.StringResources.GetString(13600), Helpers.ControlText.GetText(birthDayBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29724)), Helpers.StringResources.GetString(13715), Helpers.ControlText.GetText(stateCombo));
            // These identity fields pass through ControlName.GetValue before storage, while most
            // neighbouring fields store the raw control text.
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29728)), Helpers.StringResources.GetString(13832), Helpers.ControlName.GetValue(Helpers.ControlText.GetText(buyerIdIssuerTextBox)));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29732)), Helpers.StringResources.GetString(13889), Helpers.ControlName.GetValue(Helpers.ControlText.GetText(buyerIdNumberTextBox)));
            // This column is set to DBNull on every save, whatever the form holds.
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29736)), Helpers.StringResources.GetString(13956), DBNull.Value);
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29740)), Helpers.StringResources.GetString(14110), Helpers.ControlText.GetText(buyerNameBox));

            // Optional fields are stored as null when left blank
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29744)), Helpers.StringResources.GetString(14043),
                Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(buyerBirthDateTextBox)) ? (object)DBNull.Value : Helpers.ControlText.GetText(buyerBirthDateTextBox));
            // Each control's text is read twice, once for the BoolCheck test and once as the
            // stored value. The object cast lets both branches of the conditional share one type.
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29748)), Helpers.StringResources.GetString(13963),
                Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(checkAmountTextBox)) ? (object)DBNull.Value : Helpers.ControlText.GetText(checkAmountTextBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29752)), Helpers.StringResources.GetString(14004),
                Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(addressBox)) ? (object)DBNull.Value : Helpers.ControlText.GetText(addressBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29756)), Helpers.StringResources.GetString(14145),
                Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(buyerEmailTextBox)) ? (object)DBNull.Value : Helpers.ControlText.GetText(buyerEmailTextBox));

            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29760)), Helpers.StringResources.GetString(14377), Helpers.ControlText.GetText(ageBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29764)), Helpers.StringResources.GetString(14436), Helpers.ControlText.GetText(NoteBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29768)), Helpers.StringResources.GetString(66725), Helpers.ControlText.GetText(StatusBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29772)), Helpers.StringResources.GetString(14502), Helpers.ControlName.GetValue(Helpers.ControlText.GetText(firearmImporterTextBox)));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29776)), Helpers.StringResources.GetString(14453), Helpers.ControlName.GetValue(Helpers.ControlText.GetText(NameBox)));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29780)), Helpers.StringResources.GetString(66740), Helpers.ControlText.GetText(firearmDescriptionBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29784)), Helpers.StringResources.GetString(14495), Helpers.ControlName.GetValue(Helpers.ControlText.GetText(checkFilterTextBox)));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29788)), Helpers.StringResources.GetString(14650), Helpers.ControlText.GetText(addressTextBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29792)), Helpers.StringResources.GetString(14721), Helpers.ControlText.GetText(sellerComboBox));
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29796)), Helpers.StringResources.GetString(14778), Helpers.ControlText.GetText(descriptionBox));
            // Same lookup pattern as the state combo, but the rows come from firearmTable while
            // the index comes from sellerComboBox. The same resource string names both the target
            // column and the field that is read.
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29800)), Helpers.StringResources.GetString(24966),
                Helpers.ComboValueSelector.ToValue(Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(firearmTable), Helpers.ColumnNameLookup.GetIndex(sellerComboBox)), Helpers.StringResources.GetString(24966))));

            // From here on, validation and the relinking loop use the new id, while previousValue
            // and existingRows still reflect the old one.
            recordId = Helpers.ValueLookup.Find(database, sellerTable);
            // The three values are read from rows at three further constant indices of the filled
            // table and unwrapped by FieldAccessor.Get before being written under the new
            // recordId.
            Helpers.FieldWriter.Write(database, recordId,
                Helpers.FieldAccessor.Get(Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29804)), Helpers.StringResources.GetString(11097))),
                Helpers.FieldAccessor.Get(Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29808)), Helpers.StringResources.GetString(11143))),
                Helpers.FieldAccessor.Get(Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(rows, Helpers.IntConstants.Get(29812)), Helpers.StringResources.GetString(11185))));
            // Runs after the write, pairing the stored record under the new id with the value
            // captured at the start.
            Helpers.SellerValidator.Validate(database, recordId, previousValue);

            // Link the pending rows to the newly saved record
            if (Helpers.RowCounter.CountRows(Helpers.TableAccessor.GetRows(existingRows)) > Helpers.IntConstants.Get(29816))
            {
                // Each row from the first query gets the new recordId in a resource-named column
                // and is saved on its own through RowSaver2. If a save throws, the loop stops
                // there and later rows stay unlinked.
                foreach (DataRow row in Helpers.TableAccessor.GetRows(existingRows))
                {
                    Helpers.CellWriter.Add(row, Helpers.StringResources.GetString(69421), recordId);
                    Helpers.RowSaver2.Save(database, row);
                }
            }
        }
    }
}
