/*
 * Handles the add-firearm click on AcquireUC. It stops if ValidateFirearmEntries fails, then runs
 * BuildSerialNumber and walks importersTable's data source by index. A key that passes the lookup
 * limit gets a row in manufacturersTable's data source, built from the form's combos and from
 * fixed rows of the control's own data source. A key over the limit gets an alert instead. After
 * the loop, manufacturersTable is passed once with dbConnection to SingletonHolder0362, and then
 * the grid, form fields, buttons, validator, details text and selection are refreshed in that
 * order.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Acquire
{
	public partial class AcquireUC : UserControl
	{
		private void AddFirearmClick(object sender, EventArgs e)
		{
			// A failed validation returns before BuildSerialNumber, before any table is touched
			// and before the save and refresh steps at the end.
			if (!ValidateFirearmEntries())
			{
				return;
			}

			BuildSerialNumber();
			// The two counters move separately. importerIndex advances on every pass, but
			// insertIndex advances only in the branch that adds a row, so a key that draws an
			// alert does not move the insert position.
			int insertIndex = EmbeddedBlob.ReadInt32(18824);
			int importerIndex = EmbeddedBlob.ReadInt32(18828);
			// The loop bound is read again from importersTable's data source on every pass.
			while (importerIndex < SingletonHolder120.Invoke(ComboDataSource.Invoke(importersTable)))
			{
				var importerRow = SharedHolder71.Invoke(ComboDataSource.Invoke(importersTable), importerIndex);
				// importerKey is read under the ColumnNames.Get(9409) name and later written into
				// newRow under that same name.
				var importerKey = SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(importerRow, ColumnNames.Get(9409)));
				// A key whose lookup result is above the limit gets an alert instead of a row.
				// alertSequence is a field, so it keeps growing across alerts and across
				// clicks.
				if (SharedHolder107.Invoke(dataAccess, importerKey) > EmbeddedBlob.ReadInt32(18832))
				{
					alertSequence += EmbeddedBlob.ReadInt32(18836);
					SharedHolder12.Invoke(DefaultHolder84.Call(
						DefaultHolder119.Call(ColumnNames.Get(33598), importerKey, ColumnNames.Get(33627)),
						alertSequence,
						EmbeddedBlob.ReadInt32(18840),
						EmbeddedBlob.ReadInt32(18844),
						(eDesktopAlertColor)EmbeddedBlob.ReadInt32(18848),
						(eAlertPosition)EmbeddedBlob.ReadInt32(18852)));
				}
				else
				{
					// Holder123 receives the manufacturers data source, a value taken from
					// manufacturersTable, and insertIndex. The row then read back at that same
					// index becomes newRow.
					Holder123.Invoke(ComboDataSource.Invoke(manufacturersTable), SelfInstanceHolder046.Invoke(manufacturersTable), insertIndex);
					var newRow = SharedHolder71.Invoke(ComboDataSource.Invoke(manufacturersTable), insertIndex);
					// ownRows is the data source of this control's SingletonHolder129 result. Each
					// copy below reads a blob-chosen row of ownRows and writes under the same
					// column name it reads from.
					var ownRows = ComboDataSource.Invoke(SingletonHolder129.Call(this));

					// The combo values pass through SharedHolder81 before they are stored, except
					// barrelCombo's value, which is stored as ValidatorReader returns it.
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9465), SharedHolder81.Invoke(ValidatorReader.Invoke(comboFirearm2)));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9541), SharedHolder81.Invoke(ValidatorReader.Invoke(actionCombo)));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9507), SharedHolder81.Invoke(ValidatorReader.Invoke(caliberCombo)));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9409), importerKey);
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9355), ValidatorReader.Invoke(barrelCombo));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(9579), SharedHolder81.Invoke(ValidatorReader.Invoke(actionCombo2)));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(17809), SharedHolder81.Invoke(ValidatorReader.Invoke(actionComboBox)));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(19837), SingletonHolder136.Invoke(SharedHolder81.Invoke(ValidatorReader.Invoke(caliberComboBox))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(24365), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18856)), ColumnNames.Get(24365))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(27838), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18860)), ColumnNames.Get(27838))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(27890), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18864)), ColumnNames.Get(27890))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(27861), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18868)), ColumnNames.Get(27861))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(27919), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18872)), ColumnNames.Get(27919))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(27942), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18876)), ColumnNames.Get(27942))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(27967), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18880)), ColumnNames.Get(27967))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33699), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18884)), ColumnNames.Get(33699))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33720), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18888)), ColumnNames.Get(33720))));
					SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33743), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18892)), ColumnNames.Get(33743))));

					// settingValue comes from a blob-chosen row of DefaultHolder67's data source.
					var settingValue = SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(DefaultHolder67.Call()), EmbeddedBlob.ReadInt32(18896)), ColumnNames.Get(1262)));
					// The ColumnNames.Get(33871) column is set only when three things all hold:
					// settingValue matches, barrelCombo matches, and the message box answer equals
					// the blob value it is compared with. In every other case that column is left
					// as it was.
					if (StringMatcher.Call(settingValue, ColumnNames.Get(33756)))
					{
						if (StringMatcher.Call(ValidatorReader.Invoke(barrelCombo), ColumnNames.Get(33761)))
						{
							if ((int)DefaultHolder26.Call(
								DefaultHolder119.Call(ColumnNames.Get(33772), importerKey, ColumnNames.Get(33779)),
								ColumnNames.Get(33842),
								(MessageBoxButtons)EmbeddedBlob.ReadInt32(18900),
								(MessageBoxIcon)EmbeddedBlob.ReadInt32(18904),
								(MessageBoxDefaultButton)EmbeddedBlob.ReadInt32(18908)) == EmbeddedBlob.ReadInt32(18912))
							{
								SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33871), ColumnNames.Get(17510));
							}
						}
					}

					// When hasExtraField is set, categoryComboBox always supplies a column. The
					// two ownRows columns are copied only when saveButton's value matches the
					// string.
					if (hasExtraField)
					{
						if (StringMatcher.Call(ValidatorReader.Invoke(saveButton), ColumnNames.Get(33888)))
						{
							SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(29588), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18916)), ColumnNames.Get(29588))));
							SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33909), SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ownRows, EmbeddedBlob.ReadInt32(18920)), ColumnNames.Get(33909))));
						}
						SelfInstanceHolder134.Invoke(newRow, ColumnNames.Get(33928), SharedHolder81.Invoke(ValidatorReader.Invoke(categoryComboBox)));
					}

					// Holder077 is called on manufacturersTable once for each row added in this
					// branch, before insertIndex moves to the next insert position.
					Holder077.Invoke(manufacturersTable);
					insertIndex += EmbeddedBlob.ReadInt32(18924);
				}
				importerIndex += EmbeddedBlob.ReadInt32(18928);
			}

			// SingletonHolder0362 runs once, after every importer has been visited. It receives
			// dbConnection and the whole manufacturersTable, not single rows.
			SingletonHolder0362.Invoke(dbConnection, manufacturersTable, EmbeddedBlob.ReadInt32(18932) != 0);
			LoadFirearmsGrid();
			InstanceHolder138.Invoke(firearmsGrid);
			// ResetFormFields gets one of two blob flags. Which one depends on whether
			// caliberComboBox's selected index is above the blob threshold.
			if (SelectedIndexReader.Invoke(caliberComboBox) > EmbeddedBlob.ReadInt32(18936))
			{
				ResetFormFields(EmbeddedBlob.ReadInt32(18940) != 0);
			}
			else
			{
				ResetFormFields(EmbeddedBlob.ReadInt32(18944) != 0);
			}
			// buttonAddFirearm is set before UpdateButtonStates runs. The selection is reset and
			// then cleared only after the details text has been rebuilt from GetRecordCountText.
			Holder110.Invoke(buttonAddFirearm, EmbeddedBlob.ReadInt32(18948) != 0);
			UpdateButtonStates();
			PairHolder106.Invoke(serialNumberValidator);
			SharedHolder115.Invoke(detailsTextBox, GetRecordCountText());
			ResetSelectionState();
			ClearSelection();
		}
	}
}
