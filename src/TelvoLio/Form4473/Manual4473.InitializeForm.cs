/*
 * Sets up the Manual4473 form. WireEvents hands each combo box and a handler method to helper
 * calls. InitializeForm runs WireEvents, gives every input control its start value, loads the grid
 * and finishes with WireUpEvents. Integer start values are read from EmbeddedDataReader at fixed
 * offsets, booleans are those integers compared with zero, and string constants come from
 * EmbeddedStringReader. ParseComboDataRows, passed along with stateCodeComboBox, reads columns of
 * that combo's selected data row and fills the name, state, id type and address fields from them.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using System;

namespace TelvoLio.Form4473
{
	public partial class Manual4473 : OfficeForm
	{
		private void WireEvents()
		{
			// Each combo is paired with the handler that reacts to it; ParseComboDataRows below is
			// the one for stateCodeComboBox.
			SingletonHolder1152.Invoke(stateCodeComboBox, new EventHandler(ParseComboDataRows));
			SingletonHolder1152.Invoke(categoryCombo, new EventHandler(ValidateIdSelector));
			SingletonHolder1152.Invoke(countryComboBox, new EventHandler(PickNewId));
			SingletonHolder1152.Invoke(formComboBox, new EventHandler(PickNewVenue));
			SingletonHolder1152.Invoke(formLinesComboBox, new EventHandler(ValidateNotes));
			SingletonHolder1152.Invoke(idCombo, new EventHandler(PopulateDateItems));
			SingletonHolder1152.Invoke(dateCombo, new EventHandler(ClearTimeItems));
			SingletonHolder1152.Invoke(saleCodeComboBox, new EventHandler(ShowHelpPage));
			SingletonHolder1152.Invoke(codeCombo, new EventHandler(RecalculateDateRange));
			SingletonHolder1152.Invoke(dateCombo2, new EventHandler(ValidateTimeSelection));
			SingletonHolder1152.Invoke(hairColorComboBox, new EventHandler(ReloadData));
			// hairColorComboBox is passed twice, to SingletonHolder1152 with ReloadData and to
			// Sentinel115 with SetDetailsPanelVisible.
			Sentinel115.Invoke(hairColorComboBox, new EventHandler(SetDetailsPanelVisible));
		}

		private void InitializeForm()
		{
			// Handlers are handed over before any control gets a start value; WireUpEvents, a
			// separate method, runs only at the very end.
			WireEvents();
			// formId and every start value below come from fixed EmbeddedDataReader offsets, so
			// changing a default means changing the embedded data, not this code.
			formId = EmbeddedDataReader.ReadInt32(4200);
			StaticHolder81.Invoke(detailsPanel, EmbeddedDataReader.ReadInt32(4204) != 0);
			// dateInput gets a value from SingletonHolder0423 only when SingletonHolder110.Call
			// returns false; otherwise it keeps whatever it had.
			if (!SingletonHolder110.Call())
			{
				StaticHolder57.Invoke(dateInput, SingletonHolder0423.Call());
			}
			Holder095.Invoke(stateCodeComboBox, EmbeddedDataReader.ReadInt32(4208));
			SingletonHolder060.Invoke(stateTextBox, string.Empty);
			Holder095.Invoke(idTypeComboBox, EmbeddedDataReader.ReadInt32(4212));
			SingletonHolder060.Invoke(lastNameTextBox, string.Empty);
			SingletonHolder060.Invoke(firstNameTextBox, string.Empty);
			SingletonHolder060.Invoke(checkedTextBox, string.Empty);
			SingletonHolder060.Invoke(zipTextBox, string.Empty);
			Holder095.Invoke(lastComboBox, EmbeddedDataReader.ReadInt32(4216));
			Holder095.Invoke(manufacturerComboBox, EmbeddedDataReader.ReadInt32(4220));
			Holder095.Invoke(lotTypeComboBox, EmbeddedDataReader.ReadInt32(4224));
			SingletonHolder060.Invoke(addressTextBox, string.Empty);
			Holder095.Invoke(lotComboBox, EmbeddedDataReader.ReadInt32(4228));
			Holder095.Invoke(transferComboBox, EmbeddedDataReader.ReadInt32(4232));
			SingletonHolder060.Invoke(idCombo, string.Empty);
			SingletonHolder060.Invoke(dateCombo, string.Empty);
			SingletonHolder060.Invoke(saleCodeComboBox, string.Empty);
			StaticHolder126.Invoke(keepOpenCheckBox, EmbeddedDataReader.ReadInt32(4236) != 0);
			StaticHolder126.Invoke(useSecondaryCheckBox, EmbeddedDataReader.ReadInt32(4240) != 0);
			SingletonHolder060.Invoke(saleNoteTextBox, string.Empty);
			SingletonHolder060.Invoke(noteTextBox, string.Empty);
			SingletonHolder060.Invoke(codeTextBox, string.Empty);
			SingletonHolder060.Invoke(amountTextBox, string.Empty);
			SingletonHolder060.Invoke(weightTextBox, string.Empty);
			Holder095.Invoke(itemComboBox, EmbeddedDataReader.ReadInt32(4244));
			StaticHolder126.Invoke(isHispanicCheckBox, EmbeddedDataReader.ReadInt32(4248) != 0);
			StaticHolder126.Invoke(isOtherCheckBox, EmbeddedDataReader.ReadInt32(4252) != 0);
			SingletonHolder060.Invoke(formLinesComboBox, string.Empty);
			StaticHolder126.Invoke(optionCheckBox4, EmbeddedDataReader.ReadInt32(4256) != 0);
			StaticHolder126.Invoke(optionCheckBox3, EmbeddedDataReader.ReadInt32(4260) != 0);
			StaticHolder126.Invoke(optionCheckBox1, EmbeddedDataReader.ReadInt32(4264) != 0);
			StaticHolder126.Invoke(optionCheckBox2, EmbeddedDataReader.ReadInt32(4268) != 0);
			StaticHolder126.Invoke(optionCheckBox7, EmbeddedDataReader.ReadInt32(4272) != 0);
			StaticHolder126.Invoke(optionCheckBox6, EmbeddedDataReader.ReadInt32(4276) != 0);
			StaticHolder126.Invoke(optionCheckBox5, EmbeddedDataReader.ReadInt32(4280) != 0);
			Holder095.Invoke(categoryCombo, EmbeddedDataReader.ReadInt32(4284));
			Holder095.Invoke(countryComboBox, EmbeddedDataReader.ReadInt32(4288));
			SingletonHolder060.Invoke(noteTextBox2, string.Empty);
			Holder095.Invoke(formComboBox, EmbeddedDataReader.ReadInt32(4292));
			SingletonHolder060.Invoke(ssnTextBox, string.Empty);
			// lotComboBox and categoryCombo are given values again after LoadGrid from new
			// offsets, and countryComboBox and formComboBox get empty text after their earlier
			// integer values, so these later lines decide their final state.
			LoadGrid();
			Sentinel64.Invoke(stateTextBox);
			Holder095.Invoke(lotComboBox, EmbeddedDataReader.ReadInt32(4296));
			Holder095.Invoke(categoryCombo, EmbeddedDataReader.ReadInt32(4300));
			SingletonHolder060.Invoke(countryComboBox, string.Empty);
			SingletonHolder060.Invoke(formComboBox, string.Empty);
			// The lot and serial check boxes are set only when a column of a row from
			// SingletonHolder1332's data, picked by an embedded index, passes the Holder035 check
			// against an embedded string. Each box gets two boolean values, one from
			// StaticHolder126 and one from SingletonHolder1103.
			if (Holder035.Call(SingletonHolder063.Invoke(SingletonHolder0552.Invoke(Sentinel128.Invoke(BindingSource.Invoke(SingletonHolder1332.Call()), EmbeddedDataReader.ReadInt32(4304)), EmbeddedStringReader.ReadString(18759))), EmbeddedStringReader.ReadString(7686)))
			{
				StaticHolder126.Invoke(isLotCheckBox, EmbeddedDataReader.ReadInt32(4308) != 0);
				SingletonHolder1103.Invoke(isLotCheckBox, EmbeddedDataReader.ReadInt32(4312) != 0);
				StaticHolder126.Invoke(isSerialCheckBox, EmbeddedDataReader.ReadInt32(4316) != 0);
				SingletonHolder1103.Invoke(isSerialCheckBox, EmbeddedDataReader.ReadInt32(4320) != 0);
			}
			SingletonHolder060.Invoke(codeCombo, string.Empty);
			SingletonHolder060.Invoke(dateCombo2, string.Empty);
			SingletonHolder060.Invoke(hairColorComboBox, string.Empty);
			SingletonHolder060.Invoke(progressTextBox, string.Empty);
			WireUpEvents();
		}

		private void ParseComboDataRows(object sender, EventArgs e)
		{
			// Any exception ends the handler quietly, so fields filled before the failure keep
			// their new values and the rest stay as they were.
			try
			{
				// Looks up the stateCodeComboBox row at the position Holder011 gives for the combo
				// in its ComboDataDT, and returns the named column as a string.
				string SelectedValue(string column)
				{
					return SingletonHolder063.Invoke(SingletonHolder0552.Invoke(Sentinel128.Invoke(BindingSource.Invoke(stateCodeComboBox.ComboDataDT), Holder011.Invoke(stateCodeComboBox)), column));
				}

				string value = SelectedValue(EmbeddedStringReader.ReadString(3030));
				// The separator array's length, the slot that is filled and the character code all
				// come from embedded data; the column value is split on that character into parts.
				char[] separator = new char[EmbeddedDataReader.ReadInt32(4324)];
				separator[EmbeddedDataReader.ReadInt32(4328)] = (char)EmbeddedDataReader.ReadInt32(4332);
				string[] parts = SingletonHolder0492.Invoke(value, separator);
				// idTypeComboBox first gets an embedded default, so it keeps that value when parts
				// is too short for the branch below.
				Holder095.Invoke(idTypeComboBox, EmbeddedDataReader.ReadInt32(4336));
				string[] names;
				if (parts.Length > EmbeddedDataReader.ReadInt32(4340))
				{
					// The id type part goes through Sentinel61, and SingletonHolder0153 turns it
					// into a combo index.
					int index = SingletonHolder0153.Invoke(idTypeComboBox, Sentinel61.Invoke(parts[EmbeddedDataReader.ReadInt32(4344)]));
					Holder095.Invoke(idTypeComboBox, index);
				}
				string namePart = parts[EmbeddedDataReader.ReadInt32(4348)];
				// The name part is split again on a second embedded separator character.
				char[] nameSeparator = new char[EmbeddedDataReader.ReadInt32(4352)];
				nameSeparator[EmbeddedDataReader.ReadInt32(4356)] = (char)EmbeddedDataReader.ReadInt32(4360);
				names = SingletonHolder0492.Invoke(namePart, nameSeparator);
				// With the expected count of names, last name, first name and state each take
				// their own element. Otherwise last name and state come from embedded indices, and
				// first name gets an embedded string when at least one name exists.
				if (names.Length == EmbeddedDataReader.ReadInt32(4364))
				{
					SingletonHolder060.Invoke(lastNameTextBox, names[EmbeddedDataReader.ReadInt32(4368)]);
					SingletonHolder060.Invoke(firstNameTextBox, names[EmbeddedDataReader.ReadInt32(4372)]);
					SingletonHolder060.Invoke(stateTextBox, names[EmbeddedDataReader.ReadInt32(4376)]);
				}
				else
				{
					SingletonHolder060.Invoke(lastNameTextBox, names[EmbeddedDataReader.ReadInt32(4380)]);
					if (names.Length != 0)
					{
						SingletonHolder060.Invoke(firstNameTextBox, EmbeddedStringReader.ReadString(20159));
					}
					SingletonHolder060.Invoke(stateTextBox, names[EmbeddedDataReader.ReadInt32(4384)]);
				}
				// The remaining fields copy further columns of the same selected row, each column
				// named by an embedded string.
				SingletonHolder060.Invoke(checkedTextBox, SelectedValue(EmbeddedStringReader.ReadString(1308)));
				SingletonHolder060.Invoke(zipTextBox, SelectedValue(EmbeddedStringReader.ReadString(8324)));
				SingletonHolder060.Invoke(addressTextBox, SelectedValue(EmbeddedStringReader.ReadString(1343)));
				SingletonHolder060.Invoke(lastComboBox, SelectedValue(EmbeddedStringReader.ReadString(1323)));
				SingletonHolder060.Invoke(manufacturerComboBox, SelectedValue(EmbeddedStringReader.ReadString(1332)));
				Sentinel64.Invoke(lotComboBox);
			}
			catch
			{
			}
		}
	}
}
