/*
 * Handles events on the acquisition form. After the FFL validator raises its event, vendor details
 * are copied from the validator into the form fields. The matching acquisitionLog record is then
 * updated, or added if the update throws, and the firearms combo is moved to the row that matches
 * the returned value. PopulateFirearmsTable builds rows in manufacturerTable from acquireTable3
 * and bulk-copies them to the log. ConfirmAndDeleteFirearm archives the selected grid row after
 * the user confirms, then reloads the table. All of these go through acquisitionLog, and
 * RefreshFromValidator also reads and writes the fields rowLimit and isLoaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using TelvoLio.Utility;

namespace TelvoLio.AssemblyAcquire
{
	public partial class AcquireUC : UserControl
	{
		/// <summary>
		/// If EventArgsChecker rejects the event, the three panels get one set of configured flags,
		/// isLoaded is set and the method returns. Otherwise every exception in the vendor work is
		/// swallowed, and the closing steps at the bottom always run.
		/// </summary>
		private void RefreshFromValidator(object sender, FFLEventArgs e)
		{
			try
			{
				if (!EventArgsChecker.Invoke(e))
				{
					PanelRefresher.Invoke(contentPanel);
					InstanceHolder090.Invoke(contentPanel, ConfigValues.Get(52928) != 0);
					InstanceHolder090.Invoke(loadingSpinner, ConfigValues.Get(52932) != 0);
					SingletonHolder0712.Invoke(loadingSpinner, ConfigValues.Get(52936) != 0);
					InstanceHolder090.Invoke(firearmsPanel, ConfigValues.Get(52940) != 0);
					isLoaded = ConfigValues.Get(52944) != 0;
					return;
				}
				DateTime expDate = textBoxFFLValidator.ExpDate;
				// When Expired is true, nothing is copied or saved and control falls straight to
				// the closing steps.
				if (!textBoxFFLValidator.Expired)
				{
					// nameTextBox is filled from VendorStreet1, passed through two helpers, not
					// from VendorName.
					InstanceHolder038.Invoke(nameTextBox, Singleton045.Invoke(SingletonHolder63.Invoke(textBoxFFLValidator.VendorStreet1)));
					InstanceHolder038.Invoke(zipTextBox, textBoxFFLValidator.VendorZip);
					InstanceHolder038.Invoke(cityComboBox, textBoxFFLValidator.VendorCity);
					InstanceHolder038.Invoke(stateComboBox, textBoxFFLValidator.VendorState);
					SharedHolder26.Invoke(dateBox, textBoxFFLValidator.ExpDate);
					SharedHolder26.Invoke(dateDisposed, InstanceHolder094.Call());

					// fflNumberBox gets VendorPhone only when the helper comparing its current
					// text with string.Empty returns true.
					if (SingletonHolder0272.Call(SingletonHolder126.Invoke(fflNumberBox), string.Empty))
					{
						InstanceHolder038.Invoke(fflNumberBox, textBoxFFLValidator.VendorPhone);
					}
					// VendorID is overwritten with the record count looked up by the validator's
					// text, and that value keys the UpdateRecord call below.
					textBoxFFLValidator.VendorID = acquisitionLog.GetRecordCount(SingletonHolder126.Invoke(textBoxFFLValidator));
					int comboBoxCurrentItem = ConfigValues.Get(52948);
					// UpdateRecord is tried first. If it throws, AddRecord runs instead with one
					// extra configured argument, and either return value decides which combo row
					// is selected.
					try
					{
						comboBoxCurrentItem = acquisitionLog.UpdateRecord(textBoxFFLValidator.VendorID, textBoxFFLValidator.VendorName, SingletonHolder126.Invoke(nameTextBox), SingletonHolder126.Invoke(addressTextBox), SingletonHolder126.Invoke(cityComboBox), SingletonHolder126.Invoke(stateComboBox), SingletonHolder126.Invoke(zipTextBox), SingletonHolder126.Invoke(fflNumberBox),
														SingletonHolder126.Invoke(textBoxFFLValidator), SingletonHolder0883.Invoke(dateBox), InstanceHolder094.Call());
					}
					catch
					{
						comboBoxCurrentItem = acquisitionLog.AddRecord(textBoxFFLValidator.VendorName, SingletonHolder126.Invoke(nameTextBox), SingletonHolder126.Invoke(addressTextBox), SingletonHolder126.Invoke(cityComboBox), SingletonHolder126.Invoke(stateComboBox), SingletonHolder126.Invoke(zipTextBox), SingletonHolder126.Invoke(fflNumberBox),
														SingletonHolder126.Invoke(textBoxFFLValidator), SingletonHolder0883.Invoke(dateBox), InstanceHolder094.Call(), ConfigValues.Get(52952));
					}
					// OnFirearmSelectionChanged is passed to one helper before Singleton001 works
					// on the combo and to another helper after it.
					Singleton126.Invoke(comboFirearms, new EventHandler(OnFirearmSelectionChanged));
					Singleton001.Invoke(comboFirearms);
					InstanceHolder139.Invoke(comboFirearms, new EventHandler(OnFirearmSelectionChanged));
					// rowLimit is recomputed only when the returned value reaches the configured
					// threshold. Otherwise the combo is set to the rowLimit left from earlier.
					if (comboBoxCurrentItem >= ConfigValues.Get(52956))
					{
						// i starts at a configured value and grows by a configured step for each
						// row that does not match. A row whose field cannot be read or converted
						// is counted as a non-match, and if no row matches, i ends after one step
						// per row.
						int i = ConfigValues.Get(52960);
						IEnumerator enumerator = SingletonHolder1133.Invoke(Singleton023.Invoke((DataTable)SingletonHolder11.Invoke(comboFirearms)));
						try
						{
							while (EnumeratorMover.Invoke(enumerator))
							{
								DataRow dataRow = (DataRow)EnumeratorCurrent.Invoke(enumerator);
								try
								{
									if (SingletonHolder079.Call(RowFieldReader.Invoke(dataRow, ResourceStrings.Get(7472))) == comboBoxCurrentItem)
									{
										break;
									}
								}
								catch
								{
								}
								i += ConfigValues.Get(52964);
							}
						}
						finally
						{
							// The enumerator is disposed here if it supports IDisposable, even
							// when the loop exits early through break or an exception.
							IDisposable disposable = enumerator as IDisposable;
							if (disposable != null)
							{
								SingletonHolder119.Invoke(disposable);
							}
						}
						rowLimit = i;
					}
					ComboIndexSetter.Invoke(comboFirearms, rowLimit);
					SingletonHolder0442.Invoke(zipTextBox);
				}
			}
			catch
			{
			}
			// These steps run after both the expired and the saved paths, and after any swallowed
			// exception, but not after the early return above.
			PanelRefresher.Invoke(contentPanel);
			InstanceHolder090.Invoke(contentPanel, ConfigValues.Get(52968) != 0);
			InstanceHolder090.Invoke(loadingSpinner, ConfigValues.Get(52972) != 0);
			SingletonHolder0712.Invoke(loadingSpinner, ConfigValues.Get(52976) != 0);
			InstanceHolder090.Invoke(firearmsPanel, ConfigValues.Get(52980) != 0);

			LoadRecordIntoForm();
			SingletonHolder0442.Invoke(serialNumberValidator);
		}

		/// <summary>
		/// For each row of acquireTable3, a new row is inserted into manufacturerTable at an index
		/// from a helper. Its fields are filled from the source row, the combo's currently selected
		/// firearm (the same for every row), noteTextBox, a value from InstanceHolder094, DBNull
		/// and configured constants.
		/// </summary>
		private void PopulateFirearmsTable()
		{
			foreach (object obj in Singleton023.Invoke(acquireTable3))
			{
				DataRow dataRow = (DataRow)obj;
				int index = SingletonHolder010.Invoke(Singleton023.Invoke(manufacturerTable));
				SingletonHolder107.Invoke(Singleton023.Invoke(manufacturerTable), SingletonHolder0132.Invoke(manufacturerTable), index);
				var newRow = SingletonHolder0282.Invoke(Singleton023.Invoke(manufacturerTable), index);
				var selectedFirearm = SingletonHolder0282.Invoke(Singleton023.Invoke(comboFirearms.ComboDataDT), SingletonHolder36.Invoke(comboFirearms));
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(7472), ConfigValues.Get(52984));
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(5717), SingletonHolder079.Call(RowFieldReader.Invoke(dataRow, ResourceStrings.Get(7472))));
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(5738), SingletonHolder079.Call(RowFieldReader.Invoke(selectedFirearm, ResourceStrings.Get(7472))));
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(5757), SingletonHolder0252.Call());
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(152636), DBNull.Value);
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(5780), SingletonHolder126.Invoke(noteTextBox));
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(5791), InstanceHolder094.Call());
				SingletonHolder0072.Invoke(newRow, ResourceStrings.Get(10052), ConfigValues.Get(52988));
			}
			// SingletonHolder1083 is called on manufacturerTable both before the bulk copy and
			// after the grid is bound to the table.
			SingletonHolder1083.Invoke(manufacturerTable);
			acquisitionLog.BulkCopyTable(manufacturerTable);
			GridSourceBinder.Invoke(Singleton023.Invoke(manufacturerTable));
			SingletonHolder1083.Invoke(manufacturerTable);
		}

		/// <summary>
		/// The selected row index is read once to build the confirmation message from
		/// acquireTable3, and read again after confirmation to fetch the cell whose value is
		/// archived.
		/// </summary>
		private void ConfirmAndDeleteFirearm(object sender, EventArgs e)
		{
			int selectedIndex = SingletonHolder011.Invoke(SelectedItemGetter.Invoke(SelectedRowsGetter.Invoke(assembliesGrid), ConfigValues.Get(52992)));
			string text = InstanceHolder087.Invoke(RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(acquireTable3), selectedIndex), ResourceStrings.Get(9692)));
			string message = InstanceHolder144.Call(ResourceStrings.Get(152661), text, ResourceStrings.Get(152772));
			if ((int)InstanceHolder048.Call(message, ResourceStrings.Get(152775), (MessageBoxButtons)ConfigValues.Get(52996)) == ConfigValues.Get(53000))
			{
				int rowIndex = SingletonHolder011.Invoke(SelectedItemGetter.Invoke(SelectedRowsGetter.Invoke(assembliesGrid), ConfigValues.Get(53004)));
				var cell = InstanceHolder039.Invoke(GridCellAccessor.Invoke(CellFormatter.Invoke(InstanceHolder062.Invoke(assembliesGrid), rowIndex)), ConfigValues.Get(53008));
				acquisitionLog.ArchiveRecord(SingletonHolder079.Call(SingletonHolder1412.Invoke(cell)));
				// After archiving, the table is reloaded and acquiredSummaryBox is refilled from
				// GetNextAssemblyNumber.
				LoadAcquireTable();
				InstanceHolder038.Invoke(acquiredSummaryBox, GetNextAssemblyNumber());
				SingletonHolder0442.Invoke(serialNumberValidator);
			}
		}

		/// <summary>
		/// A reset just re-runs InitializeAcquireData.
		/// </summary>
		private void HandleResetClick(object sender, EventArgs e)
		{
			InitializeAcquireData();
		}
	}
}
