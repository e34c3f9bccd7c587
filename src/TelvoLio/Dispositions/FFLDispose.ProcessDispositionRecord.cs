/*
 * Handles one submit of a disposition entry on this control. When a vendor is chosen and a new
 * record is pending with no alert flagged, it copies fields from the entry grid's current row into
 * a new report-table row. It then commits that row, saves it through PageSaver and resets the form
 * for the next entry. Every other case ends in a desktop alert built from a stored message and the
 * running alertCounter. The branch taken depends on the shared fields isNewRecord, alertShown and
 * isExtendedMode, and on whether the vendor and code controls hold values.
 */
using System.Data;
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        /// <summary>
        /// Every branch ends in a return or falls through to the end. Only the new-record path
        /// changes data. An existing record whose code control is empty ends with no change and no
        /// message.
        /// </summary>
        private void ProcessDispositionRecord()
		{
			// An empty vendor value skips every other check and goes straight to the else branch.
			// A vendor is therefore required before a save or either of the other alerts can
			// happen.
			if (!EmptyChecker.Run(ControlValueReader.Invoke(vendorComboBox)))
			{
				if (isNewRecord && !alertShown)
				{
					// SaveDisposition runs before the row is built, only when currentId matches
					// the resolved constant. It sits outside the try, so an exception it throws is
					// not caught by the handler below.
					if (currentId == ConstantResolver.GetInt(24832))
					{
						SaveDisposition();
					}
					try
					{
						DataRow dataRow = NewRowCreator.Invoke(reportTable);
						// Both branches read the same grid row. Extended mode fills eleven fields
						// and normal mode fills the first ten, so normal mode leaves the last
						// extended field at its default.
						if (isExtendedMode)
						{
							// Each line looks up the grid's current row again, takes the named
							// cell and stores it under a field key. The first field goes through
							// DialogInfoFactory.Run instead of CellValueConverter. The first five
							// fields use different grid and field keys, and the rest use the same
							// key for both.
							RowAdder.Invoke(dataRow, DefaultValues.GetString(2289), DialogInfoFactory.Run(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68863)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9479), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68870)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(19880), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68897)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9535), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68906)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9611), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68933)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9577), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(9577)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9425), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(9425)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9649), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(9649)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(17852), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(17852)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(37399), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(37399)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(37698), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(37698)))));
						}
						else
						{
							// This branch repeats the extended mapping line for line, minus its
							// final field, so a change to one mapping needs the same change here.
							RowAdder.Invoke(dataRow, DefaultValues.GetString(2289), DialogInfoFactory.Run(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68863)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9479), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68870)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(19880), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68897)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9535), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68906)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9611), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(68933)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9577), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(9577)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9425), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(9425)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(9649), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(9649)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(17852), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(17852)))));
							RowAdder.Invoke(dataRow, DefaultValues.GetString(37399), CellValueConverter.Invoke(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), RowIndexReader.Invoke(CurrentRowGetter.Invoke(entryGrid)))), DefaultValues.GetString(37399)))));
						}
						// The row is added and committed before the grid refresh, so recordsGrid
						// can show it. This also happens before the save, because PageSaver reads
						// its key field back from the row rather than from the grid.
						RowInserter.Invoke(TableRowsAccessor.Invoke(reportTable), dataRow);
						ChangeCommitter.Invoke(reportTable);
						GridRefresher.Invoke(recordsGrid);
						bool flag = PageSaver.Invoke(dbConnection, currentId, DialogInfoFactory.Run(RowValueGetter.Invoke(dataRow, DefaultValues.GetString(2289))), ConstantResolver.GetInt(24836));
						LoadDetailData();
						// Each button's enabled state is its resolved constant compared with zero,
						// so it is enabled exactly when that constant is non-zero.
						ButtonEnabler.Invoke(addButton, ConstantResolver.GetInt(24840) != 0);
						ButtonEnabler.Invoke(deleteButton, ConstantResolver.GetInt(24844) != 0);
						ResetInputs();
						TelvoLio.Controls.TextBoxBase countBox = descriptionBox;
						// The description box shows the table's row count after the insert. For
						// example, two earlier rows plus this one display as 3. The count passes
						// by reference through ByRefHelper.Run before TextSetter writes it.
						int rowCount = RowCounter.Invoke(TableRowsAccessor.Invoke(reportTable));
						TextSetter.Invoke(countBox, ByRefHelper.Run(ref rowCount));
						ButtonEnabler.Invoke(vendorComboBox, ConstantResolver.GetInt(24848) != 0);
						StatusNotifier.Invoke(StatusMessageBuilder.Run(StatusSource.Run()));
						TextSetter.Invoke(searchBox, string.Empty);
						bool focused = FocusSetter.Invoke(searchBox);
						return;
					}
					catch (System.Exception ex)
					{
						// Any failure while building or saving ends the method here. The error is
						// shown and the form is not reset, so the entry values remain for another
						// try.
						MessageBox.Show(ex.Message);
						return;
					}
				}
				// Execution reaches here only when the record is not new or an alert is already
				// flagged, since the new-record path always returns. A flagged alert takes
				// priority over the existing-record check below.
				if (alertShown)
				{
					string message = DefaultValues.GetString(68952);
					// alertCounter is a field, so this adds to the total left by earlier calls,
					// and the new total is passed into the alert.
					alertCounter += ConstantResolver.GetInt(24852);
					AlertDisplay.Invoke(AlertFactory.Run(message, alertCounter, ConstantResolver.GetInt(24856), ConstantResolver.GetInt(24860), (eDesktopAlertColor)ConstantResolver.GetInt(24864), (eAlertPosition)ConstantResolver.GetInt(24868)));
					return;
				}
				if (!isNewRecord)
				{
					// For an existing record, a non-empty code control raises its own alert. An
					// empty one lets the method end with nothing shown.
					if (!EmptyChecker.Run(ControlValueReader.Invoke(codeValidator)))
					{
						string message2 = DefaultValues.GetString(69172);
						alertCounter += ConstantResolver.GetInt(24872);
						AlertDisplay.Invoke(AlertFactory.Run(message2, alertCounter, ConstantResolver.GetInt(24876), ConstantResolver.GetInt(24880), (eDesktopAlertColor)ConstantResolver.GetInt(24884), (eAlertPosition)ConstantResolver.GetInt(24888)));
						return;
					}
				}
			}
			else
			{
				// After the missing-vendor alert, the search box is cleared and focus moves to the
				// vendor combo box.
				string message3 = DefaultValues.GetString(69404);
				alertCounter += ConstantResolver.GetInt(24892);
				AlertDisplay.Invoke(AlertFactory.Run(message3, alertCounter, ConstantResolver.GetInt(24896), ConstantResolver.GetInt(24900), (eDesktopAlertColor)ConstantResolver.GetInt(24904), (eAlertPosition)ConstantResolver.GetInt(24908)));
				TextSetter.Invoke(searchBox, string.Empty);
				bool focused = FocusSetter.Invoke(vendorComboBox);
				return;
			}
		}
    }
}
