/*
 * Checks a manual entry form before it goes further, and checks the ages worked out from the date
 * fields on it. ShowComplianceAlerts gathers one message for each missing or inconsistent entry
 * and shows them in a single desktop alert. ResetExpiredForm, ShowExpirationWarning and
 * ValidateEntryCode each build a DateTime from three combo boxes, in year, month, day order, and
 * pass it to currentAge. GetFirearmTypes looks up each grid row and sets one of three string
 * fields to the same value.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
	public partial class Manual4473 : OfficeForm
	{
		/// <summary>
		/// Returns the flag read from embedded data at the start, unless enough messages pile up to
		/// show the alert. Then the result is replaced by a second embedded flag.
		/// </summary>
		private bool ShowComplianceAlerts()
		{
			var isSuccess = EmbeddedDataReader.ReadInt32(4388) != 0;
			var infos = new List<string>();
			if (string.IsNullOrEmpty(stateTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20166));
			}

			if (string.IsNullOrEmpty(lastNameTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20185));
			}

			if (string.IsNullOrEmpty(firstNameTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20206));
			}

			if (string.IsNullOrEmpty(checkedTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20229));
			}

			if (string.IsNullOrEmpty(addressTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20258));
			}

			// A message is added only when both boxes are empty, so filling either one is enough.
			if (string.IsNullOrEmpty(lotComboBox.Text))
			{
				if (string.IsNullOrEmpty(transferComboBox.Text))
				{
					infos.Add(EmbeddedStringReader.ReadString(20291));
				}
			}

			if (string.IsNullOrEmpty(idCombo.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20320));
			}

			if (string.IsNullOrEmpty(dateCombo.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20349));
			}

			if (string.IsNullOrEmpty(saleCodeComboBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20374));
			}

			// Either checkbox being checked clears this requirement.
			if (!keepOpenCheckBox.Checked)
			{
				if (!useSecondaryCheckBox.Checked)
				{
					infos.Add(EmbeddedStringReader.ReadString(20401));
				}
			}

			if (string.IsNullOrEmpty(saleNoteTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20470));
			}

			if (string.IsNullOrEmpty(noteTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20479));
			}

			if (string.IsNullOrEmpty(codeTextBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(7519));
			}

			if (!optionCheckBox3.Checked)
			{
				if (!optionCheckBox4.Checked)
				{
					infos.Add(EmbeddedStringReader.ReadString(20492));
				}
			}

			// A message is added only when none of the five option boxes is checked.
			if (!optionCheckBox1.Checked)
			{
				if (!optionCheckBox2.Checked)
				{
					if (!optionCheckBox7.Checked)
					{
						if (!optionCheckBox6.Checked)
						{
							if (!optionCheckBox5.Checked)
							{
								infos.Add(EmbeddedStringReader.ReadString(20565));
							}
						}
					}
				}
			}

			if (string.IsNullOrEmpty(categoryCombo.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20628));
			}

			if (string.IsNullOrEmpty(countryComboBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20699));
			}

			if (string.IsNullOrEmpty(noteTextBox2.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20744));
			}

			if (string.IsNullOrEmpty(codeCombo.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20793));
			}

			if (string.IsNullOrEmpty(dateCombo2.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20832));
			}

			if (string.IsNullOrEmpty(hairColorComboBox.Text))
			{
				infos.Add(EmbeddedStringReader.ReadString(20867));
			}

			// Notes are required only when formLinesComboBox has text.
			if (!string.IsNullOrEmpty(formLinesComboBox.Text))
			{
				if (string.IsNullOrEmpty(notesBox.Text))
				{
					infos.Add(EmbeddedStringReader.ReadString(20904));
				}
			}

			// The count threshold, the first index and the loop step all come from embedded data.
			// With a start of 0 and a step of 1, every message is joined, each one followed by the
			// separator string.
			if (infos.Count > EmbeddedDataReader.ReadInt32(4392))
			{
				var value = EmbeddedStringReader.ReadString(14475);
				for (var i = EmbeddedDataReader.ReadInt32(4396); i < infos.Count; i += EmbeddedDataReader.ReadInt32(4400))
				{
					value = string.Concat(value, infos[i], EmbeddedStringReader.ReadString(1672));
				}

				// runningTotal is a form field, so each alert shown adds to the total kept from
				// earlier calls.
				runningTotal += EmbeddedDataReader.ReadInt32(4404);
				theApp.grl4473a.showSimpleDesktopAlert(string.Concat(EmbeddedStringReader.ReadString(14540), value), runningTotal, EmbeddedDataReader.ReadInt32(4408), EmbeddedDataReader.ReadInt32(4412), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(4416), (eAlertPosition)EmbeddedDataReader.ReadInt32(4420));
				isSuccess = EmbeddedDataReader.ReadInt32(4424) != 0;
			}

			return isSuccess;
		}

		private void ShowExpirationWarning()
		{
			// Text that isn't a number makes Convert.ToInt32 throw. A day that doesn't exist in
			// the month makes the DateTime constructor throw. Neither is caught here.
			if (currentAge(new DateTime(Convert.ToInt32(saleCodeComboBox.Text), Convert.ToInt32(idCombo.Text), Convert.ToInt32(dateCombo.Text)), DateTime.Today) < EmbeddedDataReader.ReadInt32(4428))
			{
				var dialogResult = MessageBox.Show(EmbeddedStringReader.ReadString(20951), EmbeddedStringReader.ReadString(21215), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4432), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4436));
			}
		}

		private void ResetExpiredForm()
		{
			// The flag is set before the check and again after it. Because the catch swallows
			// parse and date errors, the second assignment runs even when the combo boxes hold bad
			// input.
			initialized = (EmbeddedDataReader.ReadInt32(4440) != 0);
			try
			{
				// currentAge compares only the Date parts, so using DateTime.Now instead of Today
				// has no effect on the result.
				if (currentAge(new DateTime(Convert.ToInt32(hairColorComboBox.Text), Convert.ToInt32(codeCombo.Text), Convert.ToInt32(dateCombo2.Text)), DateTime.Now) < EmbeddedDataReader.ReadInt32(4444))
				{
					var dialogResult = MessageBox.Show(EmbeddedStringReader.ReadString(21248), EmbeddedStringReader.ReadString(21384), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4448), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4452), (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(4456));
					hairColorComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(4460);
					var focused = codeCombo.Focus();
					isReadOnly = (EmbeddedDataReader.ReadInt32(4464) != 0);
				}
			}
			catch
			{
				// ignored
			}
			initialized = (EmbeddedDataReader.ReadInt32(4468) != 0);
		}

		private bool ValidateEntryCode(string part)
		{
			var isSuccess = EmbeddedDataReader.ReadInt32(4472) != 0;
			// The age is computed before the database lookup, so bad date text throws before
			// getForm4473String is called.
			var agetAtDelivery = currentAge(new DateTime(Convert.ToInt32(saleCodeComboBox.Text), Convert.ToInt32(idCombo.Text), Convert.ToInt32(dateCombo.Text)), DateTime.Today);
			var formString = dbConnection.getForm4473String(part);
			// The three strings compared here are the same ones GetFirearmTypes matches. The
			// second and third share one age limit and one message.
			if (formString == EmbeddedStringReader.ReadString(21411))
			{
				if (agetAtDelivery < EmbeddedDataReader.ReadInt32(4476))
				{
					var showDialogResult = MessageBox.Show(EmbeddedStringReader.ReadString(21420), EmbeddedStringReader.ReadString(21550), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4480), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4484));
					isSuccess = EmbeddedDataReader.ReadInt32(4488) != 0;
				}
			}
			else if (formString == EmbeddedStringReader.ReadString(21414) || formString == EmbeddedStringReader.ReadString(21417))
			{
				if (agetAtDelivery < EmbeddedDataReader.ReadInt32(4492))
				{
					var showDialogResult = MessageBox.Show(EmbeddedStringReader.ReadString(21581), EmbeddedStringReader.ReadString(21550), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(4496), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(4500));
					isSuccess = EmbeddedDataReader.ReadInt32(4504) != 0;
				}
			}

			return isSuccess;
		}

		/// <summary>
		/// Gives whole years between the two dates, or a fixed embedded value when the year
		/// difference doesn't exceed the embedded threshold.
		/// </summary>
		public static int currentAge(DateTime birthDate, DateTime laterDate)
		{
			var age = laterDate.Year - birthDate.Year;
			if (age > EmbeddedDataReader.ReadInt32(4508))
			{
				// Convert.ToInt32 on the bool subtracts 1 when the birthday hasn't come yet in
				// laterDate's year. Example: born on the 15th, with laterDate on the 14th of that
				// month 24 years later. The difference is 24, AddYears(24) lands on the 15th, and
				// laterDate is earlier, so the age is 23. A February 29 birth becomes February 28
				// in non-leap years.
				age = age - Convert.ToInt32(laterDate.Date < birthDate.Date.AddYears(age));
			}
			else
			{
				age = EmbeddedDataReader.ReadInt32(4512);
			}

			return age;
		}

		public static Control FindFocusedControl(Control control)
		{
			// Follows ActiveControl down through nested containers until it reaches a control that
			// isn't a ContainerControl. A container with no active control makes the result null.
			for (var containerControl = control as ContainerControl; containerControl != null; containerControl = (control as ContainerControl))
			{
				control = containerControl.ActiveControl;
			}

			return control;
		}

		public void GetFirearmTypes()
		{
			var part = EmbeddedDataReader.ReadInt32(4516);
			while (part < itemsGrid.RowCount)
			{
				// The column index comes from embedded data. A null cell Value throws a
				// NullReferenceException at ToString.
				var part1 = dbConnection.getFirearmType(itemsGrid.Rows[part].Cells[EmbeddedDataReader.ReadInt32(4520)].Value.ToString());
				// A row only sets fields and never clears them. Values set by earlier rows or
				// earlier calls stay in place, and a row whose type matches none of the three
				// strings changes nothing.
				if (part1 == EmbeddedStringReader.ReadString(21411))
				{
					lastStoreCode = EmbeddedStringReader.ReadString(7421);
				}
				else if (part1 == EmbeddedStringReader.ReadString(21414))
				{
					lastCustomerName = EmbeddedStringReader.ReadString(7421);
				}
				else if (part1 == EmbeddedStringReader.ReadString(21417))
				{
					lastDocumentNumber = EmbeddedStringReader.ReadString(7421);
				}

				part = part + EmbeddedDataReader.ReadInt32(4524);
			}
		}
	}
}
