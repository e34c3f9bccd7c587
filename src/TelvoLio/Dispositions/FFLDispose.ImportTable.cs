/*
 * Imports rows from a given table into the open disposition, or shows a desktop alert when no
 * import is allowed. For a new record with no alert shown, it runs one query per visited input row
 * and appends a report row for each query that returns results. It then commits, refreshes and
 * resets the form. Otherwise it bumps alertCounter and shows an alert, which is passed that
 * counter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Core;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
		private void ImportTable(DataTable table) {
			string str = DefaultValues.GetString(72815);
			// An import needs both flags: a new record and no alert shown. When alertShown is
			// true, the second branch runs whether or not the record is new.
			if (this.isNewRecord && !this.alertShown) {
				// The disposition is saved before the loop when currentId equals the resolved
				// constant, so that PageSaver below receives the id left by SaveDisposition.
				if (this.currentId == ConstantResolver.Resolve(26096)) {
					this.SaveDisposition();
				}
				try {
					int i = ConstantResolver.Resolve(26100);
					DataTable result;
					while (i < table.Rows.Count) {
						// The lookup key for each query comes from one column of the current input
						// row, converted by two helpers in turn.
						result = QueryExecutor.Invoke(this.dbConnection, str, ConstantResolver.Resolve(26104), ConstantResolver.Resolve(26108),
							QueryValueConverter.Invoke(CellValueConverter.Invoke(table.Rows[i][DefaultValues.GetString(18841)])),
							"", "", ConstantResolver.Resolve(26112) != 0);
						// Input rows whose query returns too few rows add nothing to reportTable
						// and skip PageSaver.
						if (result.Rows.Count > ConstantResolver.Resolve(26116)) {
							DataRowCollection rows = this.reportTable.Rows;
							// The new report row's cells are filled by resolved indexes from
							// columns of one result row; the first cell goes through
							// DialogInfoFactory and the rest through CellValueConverter.
							object[] values = new object[ConstantResolver.Resolve(26120)];
							values[ConstantResolver.Resolve(26124)] = DialogInfoFactory.Evaluate(result.Rows[ConstantResolver.Resolve(26128)][DefaultValues.GetString(2289)]);
							values[ConstantResolver.Resolve(26132)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26136)][DefaultValues.GetString(9479)]);
							values[ConstantResolver.Resolve(26140)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26144)][DefaultValues.GetString(19880)]);
							values[ConstantResolver.Resolve(26148)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26152)][DefaultValues.GetString(9535)]);
							values[ConstantResolver.Resolve(26156)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26160)][DefaultValues.GetString(9611)]);
							values[ConstantResolver.Resolve(26164)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26168)][DefaultValues.GetString(9577)]);
							values[ConstantResolver.Resolve(26172)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26176)][DefaultValues.GetString(9425)]);
							values[ConstantResolver.Resolve(26180)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26184)][DefaultValues.GetString(9649)]);
							values[ConstantResolver.Resolve(26188)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26192)][DefaultValues.GetString(17852)]);
							values[ConstantResolver.Resolve(26196)] = CellValueConverter.Invoke(result.Rows[ConstantResolver.Resolve(26200)][DefaultValues.GetString(37399)]);
							rows.Add(values);
							// The same DialogInfoFactory value used for the first report cell is
							// passed to PageSaver with currentId.
							bool flag = PageSaver.Invoke(this.dbConnection, this.currentId, DialogInfoFactory.Evaluate(result.Rows[ConstantResolver.Resolve(26204)][DefaultValues.GetString(2289)]), ConstantResolver.Resolve(26208));
						}
						i += ConstantResolver.Resolve(26212);
					}
					// Runs once after the loop, so the grid refresh and detail reload see every
					// row added.
					ChangeCommitter.Invoke(this.reportTable);
					GridRefresher.Invoke(this.recordsGrid);
					this.LoadDetailData();
					ButtonEnabler.Invoke(this.addButton, ConstantResolver.Resolve(26216) != 0);
					ButtonEnabler.Invoke(this.deleteButton, ConstantResolver.Resolve(26220) != 0);
					this.ResetInputs();
					TelvoLio.Controls.TextBoxBase textBoxBase = this.descriptionBox;
					int rowCount = this.reportTable.Rows.Count;
					// The description box receives text made from reportTable's row count after
					// the import.
					TextSetter.Invoke(textBoxBase, ByRefHelper.Evaluate(ref rowCount));
					ButtonEnabler.Invoke(this.vendorComboBox, ConstantResolver.Resolve(26224) != 0);
				}
				catch {
				}
			} else if (this.alertShown) {
				string message = DefaultValues.GetString(68952);
				this.alertCounter += ConstantResolver.Resolve(26228);
				AlertDisplay.Invoke(AlertFactory.Evaluate(message, this.alertCounter, ConstantResolver.Resolve(26232), ConstantResolver.Resolve(26236), (eDesktopAlertColor)ConstantResolver.Resolve(26240), (eAlertPosition)ConstantResolver.Resolve(26244)));
			} else if (!this.isNewRecord) {
				// In this branch an alert appears only when EmptyChecker returns false for the
				// value read from codeValidator.
				if (!EmptyChecker.Evaluate(ControlValueReader.Invoke(this.codeValidator))) {
					string message2 = DefaultValues.GetString(69172);
					this.alertCounter += ConstantResolver.Resolve(26248);
					AlertDisplay.Invoke(AlertFactory.Evaluate(message2, this.alertCounter, ConstantResolver.Resolve(26252), ConstantResolver.Resolve(26256), (eDesktopAlertColor)ConstantResolver.Resolve(26260), (eAlertPosition)ConstantResolver.Resolve(26264)));
				}
			}
		}
	}
}
