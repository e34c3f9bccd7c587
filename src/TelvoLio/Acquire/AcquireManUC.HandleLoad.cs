using System;
using System.Data;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Acquire
{
	public partial class AcquireManUC : UserControl
	{
		private void HandleLoad(object sender, EventArgs e)
		{
			FormClosingSubscriber.Invoke(Holder049.Call(this), new FormClosingEventHandler(HandleFormClosing));
			SingletonHolder1382.Invoke(Holder049.Call(this), new FormClosedEventHandler(HandleFormClosed));
			// Edit mode comes from comparing a stored settings field to a fixed text, then testing
			// the match flag against a stored threshold.
			isEditMode = (uint)(StringMatcher.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(DefaultHolder67.Call()), EmbeddedBlob.ReadInt32(8668)), ColumnNames.Get(1262))), ColumnNames.Get(32470)) ? 1 : 0) > (uint)EmbeddedBlob.ReadInt32(8672);
			// Only in edit mode are these two combos switched; otherwise they keep their designer
			// state.
			if (isEditMode)
			{
				Holder023.Invoke(comboSeventhFirearm, EmbeddedBlob.ReadInt32(8676) != 0);
				Holder023.Invoke(caliberCombo, EmbeddedBlob.ReadInt32(8680) != 0);
			}
			// The same settings row is read again and checked against a different text, which
			// gates the exempt controls and the extra data-access setup.
			if (StringMatcher.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(DefaultHolder67.Call()), EmbeddedBlob.ReadInt32(8684)), ColumnNames.Get(1262))), ColumnNames.Get(32475)))
			{
				SelfInstanceHolder061.Invoke(dataAccess, ColumnNames.Get(32480), ColumnNames.Get(32497), ColumnNames.Get(32506));
				InstanceHolder96.Invoke(exemptLabel, EmbeddedBlob.ReadInt32(8688) != 0);
				InstanceHolder96.Invoke(exemptSwitch, EmbeddedBlob.ReadInt32(8692) != 0);
			}
			// Each switch is on only when the stored value equals the text it was read with. The
			// boolean passed in is the fallback when the key is absent.
			SingletonHolder117.Invoke(activeSwitch, (uint)(StringMatcher.Call(SelfInstanceHolder052.Invoke(dataAccess, DefaultHolder19.Call(), ColumnNames.Get(32531), ColumnNames.Get(32566), EmbeddedBlob.ReadInt32(8696) != 0), ColumnNames.Get(32566)) ? 1 : 0) > (uint)EmbeddedBlob.ReadInt32(8700));
			SingletonHolder117.Invoke(exemptSwitch, (uint)(StringMatcher.Call(SelfInstanceHolder052.Invoke(dataAccess, DefaultHolder19.Call(), ColumnNames.Get(32589), ColumnNames.Get(32612), EmbeddedBlob.ReadInt32(8704) != 0), ColumnNames.Get(32612)) ? 1 : 0) > (uint)EmbeddedBlob.ReadInt32(8708));
			InstanceHolder90.Invoke(dateAcquire, SingletonHolder015.Call());
			InstanceHolder96.Invoke(detailsPanel, EmbeddedBlob.ReadInt32(8712) != 0);
			Holder008.Invoke(detailsExpandablePanel, EmbeddedBlob.ReadInt32(8716) != 0);
			InitializeControls();
			// Runs after InitializeControls so the acquire date is checked against data that is
			// already loaded.
			EnsureAcquireDateValid();
			SingletonHolder031.Invoke(fflNumberBox, OwnerWindowProvider.Call());
			fflNumberBox.PrintCheck = EmbeddedBlob.ReadInt32(8720) != 0;
			InstanceHolder96.Invoke(switchPanel, (uint)(SingletonHolder0292.Call() ? 1 : 0) > (uint)EmbeddedBlob.ReadInt32(8724));
			currentKey = DataAccessReader.Invoke(dataAccess, ColumnNames.Get(32643));
			// An empty stored key falls back to a fixed source text, so the combo never starts
			// blank.
			SharedHolder115.Invoke(comboBoxSource, DefaultHolder99.Call(currentKey) ? ColumnNames.Get(32674) : currentKey);
			// The description follows whatever the source combo now holds, so it must come after
			// the source is set.
			SharedHolder115.Invoke(textBoxDescription, ValidatorReader.Invoke(comboBoxSource));
			SharedHolder115.Invoke(textBoxStatus, ColumnNames.Get(25768));
			InstanceHolder96.Invoke(labelAmount, EmbeddedBlob.ReadInt32(8728) != 0);
			InstanceHolder96.Invoke(descriptionTextBox, EmbeddedBlob.ReadInt32(8732) != 0);
			if (SingletonHolder0292.Call())
			{
				// A failed settings read is swallowed so loading goes on, and the switch keeps its
				// current state.
				try
				{
					SingletonHolder117.Invoke(autoNumberSwitch, Holder043.Call(SharedHolder63.Invoke(dataAccess, DefaultHolder19.Call(), ColumnNames.Get(32681))));
				}
				catch
				{
				}
				// Handled on its own so that a failure reading the quantity does not skip the
				// auto-number setting, or the reverse.
				try
				{
					SingletonHolder1032.Invoke(quantityInput, DefaultHolder112.Call(InstanceHolder48.Invoke(dataAccess, DefaultHolder19.Call(), ColumnNames.Get(32712))));
				}
				catch
				{
				}
			}
			// The index is set before the selection handler is attached, so this setup does not
			// fire FirearmsComboSelectionChanged.
			SelfInstanceHolder032.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(8736));
			PairHolder106.Invoke(firearmCombo2);
			SelfInstanceHolder070.Invoke(firearmCombo2, EmbeddedBlob.ReadInt32(8740) != 0);
			SingletonHolder112.Invoke(firearmCombo2, new EventHandler(FirearmsComboSelectionChanged));
			InstanceHolder96.Invoke(manualPanel, EmbeddedBlob.ReadInt32(8744) != 0);
			InstanceHolder96.Invoke(buttonPanel, EmbeddedBlob.ReadInt32(8748) != 0);
			InstanceHolder96.Invoke(footerPanel, EmbeddedBlob.ReadInt32(8752) != 0);
			InstanceHolder96.Invoke(detailPanel, EmbeddedBlob.ReadInt32(8756) != 0);
			// The string columns must exist before FillAcquireTable writes rows into dataTable.
			AddStringColumns();
			InitializeDateField();
			FillAcquireTable();
			// Gated by the same flag as ApplyRowValues on closing, so the picker tables are only
			// read back when they were built.
			if (isThresholdExceeded)
			{
				InitializeSecondaryPicker();
			}
			// Paired with RefreshGridRows on closing under the same switch.
			if (FeatureSwitch.Call())
			{
				DefineAcquireColumns();
			}
			if (DefaultHolder42.Call())
			{
				SelfInstanceHolder117.Invoke(backupConnection, ColumnNames.Get(32743));
				InstanceHolder96.Invoke(buttonViewBills, EmbeddedBlob.ReadInt32(8760) != 0);
			}
			// The settings save is attached near the end of load, so it runs only after the
			// controls above are set up.
			FormClosingSubscriber.Invoke(SingletonHolder135.Call(this), new FormClosingEventHandler(SaveSettingsOnClosing));
			SingletonHolder085.Invoke(makeCombo, (AutoCompleteMode)EmbeddedBlob.ReadInt32(8764));
			SingletonHolder085.Invoke(caliberCombo, (AutoCompleteMode)EmbeddedBlob.ReadInt32(8768));
			LoadFormData();
			UpdateButtonStates();
		}

		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			isLoading = EmbeddedBlob.ReadInt32(8772) != 0;
		}

		private void HandleFormClosed(object sender, FormClosedEventArgs e)
		{
			isLoading = EmbeddedBlob.ReadInt32(8776) != 0;
		}

		/// <summary>
		/// Rebuilds the combo but keeps the selection by matching the previous text against the new
		/// rows.
		/// </summary>
		private void UpdateComboTotal()
		{
			string selectedText = string.Empty;
			int index = EmbeddedBlob.ReadInt32(8780);
			if (SelectedIndexReader.Invoke(firearmCombo2) != EmbeddedBlob.ReadInt32(8784))
			{
				selectedText = SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(firearmCombo2.ComboDataDT), SelectedIndexReader.Invoke(firearmCombo2)), ColumnNames.Get(32764)));
			}
			Holder024.Invoke(firearmCombo2);
			// With no previous selection, the index left by the rebuild stays unchanged.
			if (!DefaultHolder99.Call(selectedText))
			{
				// The index advances once per row up to the match. If nothing matches, it ends
				// past the last row scanned.
				foreach (DataRow row in ComboDataSource.Invoke((DataTable)SingletonHolder0122.Invoke(firearmCombo2)))
				{
					index += EmbeddedBlob.ReadInt32(8788);
					if (StringMatcher.Call(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, ColumnNames.Get(32764))), selectedText))
					{
						break;
					}
				}
				SelfInstanceHolder032.Invoke(firearmCombo2, index);
			}
		}

		/// <summary>
		/// Pending picker and grid values are written back before the record's settings are saved.
		/// </summary>
		private void SaveSettingsOnClosing(object sender, FormClosingEventArgs e)
		{
			if (isThresholdExceeded)
			{
				ApplyRowValues();
			}
			if (FeatureSwitch.Call())
			{
				RefreshGridRows();
			}
			InstanceHolder108.Invoke(dataAccess, ColumnNames.Get(32783), EmbeddedBlob.ReadInt32(8792) != 0, recordId, EmbeddedBlob.ReadInt32(8796), "", "");
		}

		private void InitializeControls()
		{
			DefaultHolder40.Call(this, SingletonHolder1342.Invoke(dataAccess, ColumnNames.Get(32989), EmbeddedBlob.ReadInt32(8800), EmbeddedBlob.ReadInt32(8804), "", "", "", EmbeddedBlob.ReadInt32(8808) != 0));
			Holder123.Invoke(ComboDataSource.Invoke(SelfInstanceHolder064.Call(this)), SelfInstanceHolder046.Invoke(SelfInstanceHolder064.Call(this)), EmbeddedBlob.ReadInt32(8812));
			Holder077.Invoke(SelfInstanceHolder064.Call(this));
		}

		/// <summary>
		/// Walks up the parent chain and returns the first Form found, or null when the chain ends
		/// without one.
		/// </summary>
		private Form FindParentForm(Control control)
		{
			Form form = control as Form;
			if (form != null)
			{
				return form;
			}
			if (control != null)
			{
				return FindParentForm(SingletonHolder033.Invoke(control));
			}
			return null;
		}

		private void AddStringColumns()
		{
			SingletonHolder119.Invoke(SingletonHolder016.Invoke(dataTable), ColumnNames.Get(9409), SingletonHolder058.Call(typeof(string).TypeHandle));
			SingletonHolder119.Invoke(SingletonHolder016.Invoke(dataTable), ColumnNames.Get(33088), SingletonHolder058.Call(typeof(string).TypeHandle));
			SingletonHolder119.Invoke(SingletonHolder016.Invoke(dataTable), ColumnNames.Get(33113), SingletonHolder058.Call(typeof(string).TypeHandle));
			SingletonHolder119.Invoke(SingletonHolder016.Invoke(dataTable), ColumnNames.Get(33126), SingletonHolder058.Call(typeof(string).TypeHandle));
		}

		private void InitializeDateField()
		{
			// Loaded from the same source as InitializeControls, but kept as a separate table for
			// the date field.
			acquisitionsTable = SingletonHolder1342.Invoke(dataAccess, ColumnNames.Get(32989), EmbeddedBlob.ReadInt32(8816), EmbeddedBlob.ReadInt32(8820), "", "", "", EmbeddedBlob.ReadInt32(8824) != 0);
			InstanceHolder44.Invoke(acquisitionsTable, ColumnNames.Get(33149));
		}

		private void InitializeSecondaryPicker()
		{
			itemsTable = SingletonHolder1372.Invoke(dataAccess, ColumnNames.Get(33182));
			suppliersTable = SingletonHolder1342.Invoke(dataAccess, ColumnNames.Get(33245), EmbeddedBlob.ReadInt32(8828), EmbeddedBlob.ReadInt32(8832), "", "", "", EmbeddedBlob.ReadInt32(8836) != 0);
			InstanceHolder44.Invoke(suppliersTable, ColumnNames.Get(33407));
		}
	}
}
