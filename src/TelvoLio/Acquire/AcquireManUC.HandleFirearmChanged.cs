/*
 * Reacts to a change in a firearm combo box. The sender's SelectedText picks a branch, which may
 * sync matching text on other combos, clear their NullTextIsValid and call
 * LeaveValidationMessageBox. Then ValidateFirearmEntry may raise desktop alerts, and
 * UpdateAddButton sets whether buttonAddFirearm is enabled. The methods share isFiltered,
 * isEditMode and the alertSequence counter.
 */
using DevComponents.DotNetBar;


using System;

namespace TelvoLio.Acquire
{
	public partial class AcquireManUC
	{
		private void HandleFirearmChanged(object sender, EventArgs e)
		{
			// The handler relies on sender being a ComboBoxFirearms, and its SelectedText decides
			// which branch runs.
			ComboBoxFirearms cb = sender as ComboBoxFirearms;
			string cbText = cb.SelectedText;

			// Branches compare SelectedText with fixed markers using ==, so at most one branch
			// runs per call.
			if (cbText == "CANCEL")
			{
				// Each of the eight combos is checked in turn, so several can be updated in one
				// call. A match copies cb.Text over the combo's ItemText, so both texts end up
				// identical.
				if (calibreCombo.ItemText.EqualsI(cb.Text))
				{
					calibreCombo.ItemText = cb.Text;
					calibreCombo.NullTextIsValid = string.Empty;
					calibreCombo.LeaveValidationMessageBox();
				}
				if (categoryCombo.ItemText.EqualsI(cb.Text))
				{
					categoryCombo.ItemText = cb.Text;
					categoryCombo.NullTextIsValid = string.Empty;
					categoryCombo.LeaveValidationMessageBox();
				}
				if (comboEighthFirearm.ItemText.EqualsI(cb.Text))
				{
					comboEighthFirearm.ItemText = cb.Text;
					comboEighthFirearm.NullTextIsValid = string.Empty;
					comboEighthFirearm.LeaveValidationMessageBox();
				}
				if (caliberComboBox.ItemText.EqualsI(cb.Text))
				{
					caliberComboBox.ItemText = cb.Text;
					caliberComboBox.NullTextIsValid = string.Empty;
					caliberComboBox.LeaveValidationMessageBox();
				}
				if (actionComboBox3.ItemText.EqualsI(cb.Text))
				{
					actionComboBox3.ItemText = cb.Text;
					actionComboBox3.NullTextIsValid = string.Empty;
					actionComboBox3.LeaveValidationMessageBox();
				}
				if (actionCombo.ItemText.EqualsI(cb.Text))
				{
					actionCombo.ItemText = cb.Text;
					actionCombo.NullTextIsValid = string.Empty;
					actionCombo.LeaveValidationMessageBox();
				}
				if (caliberCombo.ItemText.EqualsI(cb.Text))
				{
					caliberCombo.ItemText = cb.Text;
					caliberCombo.NullTextIsValid = string.Empty;
					caliberCombo.LeaveValidationMessageBox();
				}
				if (comboSeventhFirearm.ItemText.EqualsI(cb.Text))
				{
					comboSeventhFirearm.ItemText = cb.Text;
					comboSeventhFirearm.NullTextIsValid = string.Empty;
					comboSeventhFirearm.LeaveValidationMessageBox();
				}
			}
			else if (cbText == Globals.kTextForEFO)
			{
				// When isFiltered is true, the method returns before validation and before the add
				// button is updated, so the button keeps its previous state.
				if (isFiltered == true)
					return;

				// This branch checks RecordText on six combos; calibreCombo and
				// comboSeventhFirearm are not among them.
				if (categoryCombo.RecordText.EqualsI(cb.Text))
				{
					categoryCombo.RecordText = cb.Text;
					categoryCombo.NullTextIsValid = string.Empty;
					categoryCombo.LeaveValidationMessageBox();
				}
				if (comboEighthFirearm.RecordText.EqualsI(cb.Text))
				{
					comboEighthFirearm.RecordText = cb.Text;
					comboEighthFirearm.NullTextIsValid = string.Empty;
					comboEighthFirearm.LeaveValidationMessageBox();
				}
				if (caliberComboBox.RecordText.EqualsI(cb.Text))
				{
					caliberComboBox.RecordText = cb.Text;
					caliberComboBox.NullTextIsValid = string.Empty;
					caliberComboBox.LeaveValidationMessageBox();
				}
				if (actionComboBox3.RecordText.EqualsI(cb.Text))
				{
					actionComboBox3.RecordText = cb.Text;
					actionComboBox3.NullTextIsValid = string.Empty;
					actionComboBox3.LeaveValidationMessageBox();
				}
				if (actionCombo.RecordText.EqualsI(cb.Text))
				{
					actionCombo.RecordText = cb.Text;
					actionCombo.NullTextIsValid = string.Empty;
					actionCombo.LeaveValidationMessageBox();
				}
				if (caliberCombo.RecordText.EqualsI(cb.Text))
				{
					caliberCombo.RecordText = cb.Text;
					caliberCombo.NullTextIsValid = string.Empty;
					caliberCombo.LeaveValidationMessageBox();
				}
			}
			else if (cbText == Globals.kTextForCompleteLater)
			{
				// As above, a filtered state skips validation and the button update.
				if (isFiltered == true)
					return;

				// Only three combos are matched here, by ValueText.
				if (actionComboBox3.ValueText.EqualsI(cb.Text))
				{
					actionComboBox3.ValueText = cb.Text;
					actionComboBox3.NullTextIsValid = string.Empty;
					actionComboBox3.LeaveValidationMessageBox();
				}
				if (actionCombo.ValueText.EqualsI(cb.Text))
				{
					actionCombo.ValueText = cb.Text;
					actionCombo.NullTextIsValid = string.Empty;
					actionCombo.LeaveValidationMessageBox();
				}
				if (caliberCombo.ValueText.EqualsI(cb.Text))
				{
					caliberCombo.ValueText = cb.Text;
					caliberCombo.NullTextIsValid = string.Empty;
					caliberCombo.LeaveValidationMessageBox();
				}
			}
			else if (cbText == Globals.kTextForAddFirearms)
			{
				// Outside edit mode, this selection changes nothing before validation.
				if (isEditMode)
				{
					comboSeventhFirearm.Focus();
				}
			}
			else if (cbText == Globals.kTextForAddCAFirearms)
			{
				caliberCombo.Enabled = true;
			}

			// Runs for every branch that did not return early.
			ValidateFirearmEntry(sender);

			// The button can only be enabled when all four of these combos have non-empty Text.
			// For example, if actionCombo is empty, false is passed on.
			bool setButtonAddVisible = true;
			if (string.IsNullOrEmpty(calibreCombo.Text)
				|| string.IsNullOrEmpty(caliberComboBox.Text)
				|| string.IsNullOrEmpty(actionComboBox3.Text)
				|| string.IsNullOrEmpty(actionCombo.Text))
				setButtonAddVisible = false;

			UpdateAddButton(setButtonAddVisible);
		}

		private void UpdateAddButton(bool buttonAdd)
		{
			// In edit mode, a true request also needs comboSeventhFirearm to have text. For
			// example, with the four combos filled but comboSeventhFirearm empty, the button is
			// disabled. Outside edit mode, the value passes straight through.
			if (isEditMode && buttonAdd)
			{
				if (!string.IsNullOrEmpty(comboSeventhFirearm.Text))
				{
					buttonAddFirearm.Enabled = true;
				}
				else
				{
					buttonAddFirearm.Enabled = false;
				}
			}
			else
			{
				buttonAddFirearm.Enabled = buttonAdd;
			}
		}

		private void ValidateFirearmEntry(object sender)
		{
			// Two independent checks follow, and both may fire in one call. Each bumps
			// alertSequence before showing, so every alert gets a new id, and each returns focus
			// to cb.
			ComboBoxFirearms cb = sender as ComboBoxFirearms;
			int caret = GetFocusedControlCaret();

			if (IsComboAnythingDealerOrComplete(cb))
			{
				// The alert fires only when the combo text is empty and its SelectedIndex is below
				// the caret from GetFocusedControlCaret.
				if (cb.Text == string.Empty
				&& cb.SelectedIndex < caret)
				{
					alertSequence++;
					object o = cb.SelectedItem;
					// When nothing is selected, the message is just CustomText.AddThisInstead.
					DesktopAlert.Show((o == null ? null : o.ToString()) + CustomText.AddThisInstead, alertSequence,
						DevComponents.DotNetBar.Controls.AlertButtons.OK,
						DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue,
						DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
					cb.Focus();
				}
			}

			if (cb.SelectedText == CustomText.CACustom)
			{
				bool isFound = false;
				// The scan stops at the first row whose State value satisfies
				// IsComboTextContainsFirearm. An empty table leaves isFound false, so the alert
				// below is shown.
				for (int index = 0;
					index < cb.ComboDataDT.Rows.Count; index++)
				{
					isFound = IsComboTextContainsFirearm(
						cb.ComboDataDT.Rows[index]["State"], cb.Text);
					if (isFound)
					{
						break;
					}
				}
				if (!isFound)
				{
					alertSequence++;
					DesktopAlert.Show(CustomText.PressF5ReportFirearm + cb.Text, alertSequence,
						DevComponents.DotNetBar.Controls.AlertButtons.OK,
						DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow,
						DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
					cb.Focus();
				}
			}
		}
	}
}
