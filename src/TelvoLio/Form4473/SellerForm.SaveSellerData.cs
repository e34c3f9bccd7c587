/*
 * Copies the seller form's controls into rows of sellerTable, commits the result and, when isDirty
 * is false, saves it through RowSaver. Each field's control text is passed to BoolCheck.IsTrue.
 * When that check is false, the text itself is written. When it is true, the value already held in
 * the table under the same column is read back and written again, so the cell keeps its earlier
 * content. Two delegates run between the field writes, RowCommitter.Commit follows all the writes,
 * and AfterSave runs only after a save that reports success.
 */
using Helpers;

namespace TelvoLio.Form4473 {
	public partial class SellerForm : DevComponents.DotNetBar.OfficeForm {
		/// <summary>
		/// The bool result comes from one of three IntConstants lookups compared with zero, chosen
		/// by the exit reached: isDirty set, save failed, or save succeeded and AfterSave ran. No
		/// exception is caught here, so any failure in the helpers propagates to the caller.
		/// </summary>
		private bool SaveSellerData() {
			// The destination row is fetched once here, for the address field only. Every later
			// field repeats the row lookup with its own IntConstants argument instead of reusing
			// targetRow.
			System.Data.DataRow targetRow = RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28872));
			// The column name is resolved before the branch and used for the write. The fallback
			// read resolves the same resource id again on its own.
			string addressColumn = StringResources.GetString(12875);
			string addressValue;

			// This follows the same rule as the ternaries below, written as if/else: a true check
			// means the control's text is not used.
			if (BoolCheck.IsTrue(ControlText.GetText(buyerAddressTextBox))) {
				// For the fallback, the cell under the same column name is read from a sellerTable
				// row located by its own IntConstants argument and turned into a string by
				// FieldAccessor.GetString. The write below then puts that stored value back.
				addressValue = FieldAccessor.GetString(RowAccessor2.GetItem(
					RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28876)),
					StringResources.GetString(12875)));
			} else {
				// Otherwise the raw control text becomes the new cell value. It is read again here
				// rather than kept from the check.
				addressValue = ControlText.GetText(buyerAddressTextBox);
			}

			CellWriter.Add(targetRow, addressColumn, addressValue);

			// From here each field repeats one shape: a row lookup, a column resource id, then a
			// ternary whose negated check writes the control text and otherwise rewrites the
			// stored cell. The column resource id appears twice per field, and both copies must
			// change together if a column changes.
			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28880)),
				StringResources.GetString(12930),
				!BoolCheck.IsTrue(ControlText.GetText(buyerLicenseTextBox))
					? ControlText.GetText(buyerLicenseTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28884)),
						StringResources.GetString(12930))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28888)),
				StringResources.GetString(12987),
				!BoolCheck.IsTrue(ControlText.GetText(buyerNameTextBox))
					? ControlText.GetText(buyerNameTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28892)),
						StringResources.GetString(12987))));

			// The state field breaks the pattern. When the check is false, the value written is
			// not the combo's text but a cell from the combo's own ComboDataDT. That cell comes
			// from the row ColumnNameLookup.GetIndex reports for the combo, under a separate
			// column name. Only a true check falls back to the stored sellerTable cell.
			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28896)),
				StringResources.GetString(13083),
				!BoolCheck.IsTrue(ControlText.GetText(buyerStateComboBox))
					? FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(buyerStateComboBox.ComboDataDT),
							ColumnNameLookup.GetIndex(buyerStateComboBox)),
						StringResources.GetString(33622)))
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28900)),
						StringResources.GetString(13083))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28904)),
				StringResources.GetString(13054),
				!BoolCheck.IsTrue(ControlText.GetText(buyerCityTextBox))
					? ControlText.GetText(buyerCityTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28908)),
						StringResources.GetString(13054))));

			// SaveTextBoxValue runs between the city write and the ID type write. Whatever it does
			// to sellerTable or to the controls therefore happens after the fields above are
			// written and before the fields below. Moving this call changes which writes see its
			// effects.
			DelegateRunner.Run(new VoidDelegate(SaveTextBoxValue));

			// From here the fields go back to the plain shape, including the ID type combo, whose
			// displayed text is written directly, unlike the state combo above.
			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28912)),
				StringResources.GetString(13232),
				!BoolCheck.IsTrue(ControlText.GetText(buyerIdTypeComboBox))
					? ControlText.GetText(buyerIdTypeComboBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28916)),
						StringResources.GetString(13232))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28920)),
				StringResources.GetString(13307),
				!BoolCheck.IsTrue(ControlText.GetText(baseComboBox))
					? ControlText.GetText(baseComboBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28924)),
						StringResources.GetString(13307))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28928)),
				StringResources.GetString(13392),
				!BoolCheck.IsTrue(ControlText.GetText(addressBox2))
					? ControlText.GetText(addressBox2)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28932)),
						StringResources.GetString(13392))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28936)),
				StringResources.GetString(13481),
				!BoolCheck.IsTrue(ControlText.GetText(birthMonthBox))
					? ControlText.GetText(birthMonthBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28940)),
						StringResources.GetString(13481))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28944)),
				StringResources.GetString(13600),
				!BoolCheck.IsTrue(ControlText.GetText(birthDayBox))
					? ControlText.GetText(birthDayBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28948)),
						StringResources.GetString(13600))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28952)),
				StringResources.GetString(13715),
				!BoolCheck.IsTrue(ControlText.GetText(stateCombo))
					? ControlText.GetText(stateCombo)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28956)),
						StringResources.GetString(13715))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28960)),
				StringResources.GetString(13832),
				!BoolCheck.IsTrue(ControlText.GetText(buyerIdIssuerTextBox))
					? ControlText.GetText(buyerIdIssuerTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28964)),
						StringResources.GetString(13832))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28968)),
				StringResources.GetString(13889),
				!BoolCheck.IsTrue(ControlText.GetText(buyerIdNumberTextBox))
					? ControlText.GetText(buyerIdNumberTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28972)),
						StringResources.GetString(13889))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28976)),
				StringResources.GetString(13956),
				!BoolCheck.IsTrue(ControlText.GetText(birthDateBox))
					? ControlText.GetText(birthDateBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28980)),
						StringResources.GetString(13956))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28984)),
				StringResources.GetString(14110),
				!BoolCheck.IsTrue(ControlText.GetText(buyerNameBox))
					? ControlText.GetText(buyerNameBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28988)),
						StringResources.GetString(14110))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28992)),
				StringResources.GetString(14043),
				!BoolCheck.IsTrue(ControlText.GetText(buyerBirthDateTextBox))
					? ControlText.GetText(buyerBirthDateTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(28996)),
						StringResources.GetString(14043))));

			// The check-amount text is stored as a string like every other field. No numeric
			// parsing or range check happens in this method.
			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29000)),
				StringResources.GetString(13963),
				!BoolCheck.IsTrue(ControlText.GetText(checkAmountTextBox))
					? ControlText.GetText(checkAmountTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29004)),
						StringResources.GetString(13963))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29008)),
				StringResources.GetString(14004),
				!BoolCheck.IsTrue(ControlText.GetText(addressBox))
					? ControlText.GetText(addressBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29012)),
						StringResources.GetString(14004))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29016)),
				StringResources.GetString(14145),
				!BoolCheck.IsTrue(ControlText.GetText(buyerEmailTextBox))
					? ControlText.GetText(buyerEmailTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29020)),
						StringResources.GetString(14145))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29024)),
				StringResources.GetString(14377),
				!BoolCheck.IsTrue(ControlText.GetText(ageBox))
					? ControlText.GetText(ageBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29028)),
						StringResources.GetString(14377))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29032)),
				StringResources.GetString(14502),
				!BoolCheck.IsTrue(ControlText.GetText(firearmImporterTextBox))
					? ControlText.GetText(firearmImporterTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29036)),
						StringResources.GetString(14502))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29040)),
				StringResources.GetString(14436),
				!BoolCheck.IsTrue(ControlText.GetText(NoteBox))
					? ControlText.GetText(NoteBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29044)),
						StringResources.GetString(14436))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29048)),
				StringResources.GetString(66725),
				!BoolCheck.IsTrue(ControlText.GetText(StatusBox))
					? ControlText.GetText(StatusBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29052)),
						StringResources.GetString(66725))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29056)),
				StringResources.GetString(14453),
				!BoolCheck.IsTrue(ControlText.GetText(NameBox))
					? ControlText.GetText(NameBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29060)),
						StringResources.GetString(14453))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29064)),
				StringResources.GetString(66740),
				!BoolCheck.IsTrue(ControlText.GetText(firearmDescriptionBox))
					? ControlText.GetText(firearmDescriptionBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29068)),
						StringResources.GetString(66740))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29072)),
				StringResources.GetString(14495),
				!BoolCheck.IsTrue(ControlText.GetText(checkFilterTextBox))
					? ControlText.GetText(checkFilterTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29076)),
						StringResources.GetString(14495))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29080)),
				StringResources.GetString(14650),
				!BoolCheck.IsTrue(ControlText.GetText(addressTextBox))
					? ControlText.GetText(addressTextBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29084)),
						StringResources.GetString(14650))));

			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29088)),
				StringResources.GetString(14721),
				!BoolCheck.IsTrue(ControlText.GetText(sellerComboBox))
					? ControlText.GetText(sellerComboBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29092)),
						StringResources.GetString(14721))));

			// SaveComboBoxValue likewise runs at a fixed point, after the seller combo write and
			// before the description write. The same ordering concern applies if it is moved.
			DelegateRunner.Run(new VoidDelegate(SaveComboBoxValue));

			// The description is the last field written before the commit, so any new field must
			// be added above the commit to be included in it.
			CellWriter.Add(
				RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29096)),
				StringResources.GetString(14778),
				!BoolCheck.IsTrue(ControlText.GetText(descriptionBox))
					? ControlText.GetText(descriptionBox)
					: FieldAccessor.GetString(RowAccessor2.GetItem(
						RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29100)),
						StringResources.GetString(14778))));

			// Commit is called after every CellWriter.Add and both delegates, on a row located by
			// yet another IntConstants argument. The save below is reached only after it has run.
			RowCommitter.Commit(RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29104)));

			// When isDirty is true, saving and AfterSave are skipped entirely and the method exits
			// through the last return. The rows have still been written and committed by then.
			if (!isDirty) {
				// RowSaver.Save receives the database, another sellerTable row and two resource
				// strings. Its bool result picks between the success return and the failure
				// return.
				if (RowSaver.Save(database,
					RowAccessor.GetColumns(TableAccessor.GetRows(sellerTable), IntConstants.Get(29108)),
					StringResources.GetString(24696),
					StringResources.GetString(66841))) {
					// AfterSave runs only on the success path, before the method returns, so it
					// never sees a failed or skipped save.
					AfterSave();

					// The three returns differ only in their IntConstants argument. The flag the
					// caller sees for success, failed save and dirty state is therefore fixed by
					// those lookups rather than by literals here.
					return IntConstants.Get(29112) != 0;
				}

				// This is reached when RowSaver.Save returns false. AfterSave is not called and
				// nothing is undone, so the committed edits stay in sellerTable.
				return IntConstants.Get(29116) != 0;
			}

			// This is the isDirty exit, reached without any call to RowSaver.
			return IntConstants.Get(29120) != 0;
		}
	}
}
