/*
 * Fills the disposition form's text boxes from the row selected in the firearms combo box, reacts
 * when the disposal grid's current row changes, and gathers text box contents when saving.
 * BindValidator reads the combo's data table row at the selected index and sets its own fields. It
 * then hands model, barrel length, notes, disposition type and caliber to BindTextBoxes before
 * setting the date fields. OnGridPositionChanged finds the grid's current row in firearmTable,
 * resets several of its columns, and refreshes the serial box and the form. The save report and
 * ClearTextBoxes both walk only layoutPanel's direct child controls.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataAccess;
using TelvoLio.AssemblyAcquire;

namespace TelvoLio.AssemblyDispose
{
	public partial class AssemblyDisposition : DevComponents.DotNetBar.OfficeForm
	{
		private void BindValidator(ComboBoxFirearms comboBox)
		{
			// The index comes from firearmsComboBox's selection, so a selected index of -1 makes
			// this Rows lookup throw.
			DataRow row = comboBox.ComboDataDT.Rows[firearmsComboBox.SelectedIndex];

			textBoxFFLValidator.Text = row[ResourceStrings.Get(15753)].ToString();

			InstanceHolder090.Invoke(recipientNameLabel, (SingletonHolder121.Invoke().Rows[ConfigValues.Get(46240)][ResourceStrings.Get(1280)].ToString() == row[ResourceStrings.Get(15753)].ToString() ? 1 : 0) == ConfigValues.Get(46244));

			InstanceHolder090.Invoke(NotesBox, (SingletonHolder121.Invoke().Rows[ConfigValues.Get(46248)][ResourceStrings.Get(1280)].ToString() == row[ResourceStrings.Get(15753)].ToString() ? 1 : 0) == ConfigValues.Get(46252));

			textBoxFFLValidator.tradename = firearmsComboBox.Text;

			importerBox.Text = row[ResourceStrings.Get(15787)].ToString();

			// BindTextBoxes reads the same row again, so the remaining boxes are filled before the
			// date fields below are set.
			BindTextBoxes(comboBox);

			dateAcquired.Text = row[ResourceStrings.Get(15798)].ToString();

			dateAcquiredInput.Text = row[ResourceStrings.Get(15827)].ToString();

			// Both checks compare the acquired-date value with the same operand, and each applies
			// its own pair of settings to textBoxFFLValidator when true.
			if (TextComparer.Invoke(SingletonHolder0883.Invoke(dateAcquired), InstanceHolder094.Invoke()))
			{
				SingletonHolder0253.Invoke(textBoxFFLValidator, StateValueA.Invoke());
				InstanceHolder106.Invoke(SingletonHolder1422.Invoke(textBoxFFLValidator), StateValueB.Invoke());
			}

			if (SingletonHolder0833.Invoke(SingletonHolder0883.Invoke(dateAcquired), InstanceHolder094.Invoke()))
			{
				SingletonHolder0253.Invoke(textBoxFFLValidator, Singleton061.Invoke());
				InstanceHolder106.Invoke(SingletonHolder1422.Invoke(textBoxFFLValidator), StateValueC.Invoke());
			}
		}

		private void BindTextBoxes(ComboBoxFirearms comboBox)
		{
			// Uses the same row lookup as BindValidator, so it assumes the same valid selection.
			DataRow row = comboBox.ComboDataDT.Rows[firearmsComboBox.SelectedIndex];

			modelBox.Text = row[ResourceStrings.Get(1238)].ToString();

			barrelLengthBox.Text = row[ResourceStrings.Get(15772)].ToString();

			notesTextBox.Text = row[ResourceStrings.Get(1273)].ToString();

			dispositionTypeBox.Text = row[ResourceStrings.Get(1253)].ToString();

			caliberCombo.Text = row[ResourceStrings.Get(1262)].ToString();
		}

		private void OnGridPositionChanged(object sender, EventArgs e)
		{
			BindingManagerBase manager = DisposalGrid.BindingContext[DisposalGrid.DataSource, DisposalGrid.DataMember];
			// Rows.Find searches by firearmTable's primary key, so the table must define one. If
			// nothing matches, IndexOf(null) gives -1 and the indexer on the next line throws.
			DataRow found = firearmTable.Rows.Find(((DataRowView)manager.Current).Row[ConfigValues.Get(46256)]);
			selectedRowIndex = firearmTable.Rows.IndexOf(found);

			DataRow current = firearmTable.Rows[selectedRowIndex];
			current[ResourceStrings.Get(10052)] = ConfigValues.Get(46260) != 0;
			current[ResourceStrings.Get(20920)] = string.Empty;
			current[ResourceStrings.Get(2154)] = string.Empty;
			current[ResourceStrings.Get(20979)] = string.Empty;
			current[ResourceStrings.Get(21021)] = string.Empty;

			// DisposalStatus drops on every position change, and the save button state at the end
			// is derived from its new value.
			DisposalStatus -= ConfigValues.Get(46264);
			if (SingletonHolder0013.Invoke())
			{
				LogStatus(ConfigValues.Get(46268) != 0, current[ResourceStrings.Get(9692)].ToString());
			}

			SerialNumberBox.Text = GetSelectedSerial();
			ClearDisposalForm();
			InstanceHolder090.Invoke(saveButton, (DisposalStatus < ConfigValues.Get(46272) ? 1 : 0) == ConfigValues.Get(46276));
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine(ResourceStrings.Get(141487));
			// Controls holds only direct children, so text boxes inside nested containers never
			// appear in the report.
			foreach (Control control in layoutPanel.Controls)
			{
				if (control is System.Windows.Forms.TextBoxBase && !StringChecker.Invoke(control.Text))
				{
					// Each qualifying box adds one line built from its control name and its text.
					builder.AppendLine(string.Format(ResourceStrings.Get(39889), control.Name, control.Text));
				}
			}
			SingletonHolderD.Invoke(FirearmsView, builder.ToString());
		}

		/// <summary>
		/// Entering a text box erases whatever it held, so a value bound earlier is lost once the
		/// user focuses it.
		/// </summary>
		private void OnTextBoxEnter(object sender, EventArgs e)
		{
			(sender as System.Windows.Forms.TextBoxBase).Text = string.Empty;
		}

		/// <summary>
		/// Walks the same direct-child scope as the save report, so it clears exactly the boxes
		/// that report could list.
		/// </summary>
		private void ClearTextBoxes()
		{
			foreach (Control control in layoutPanel.Controls)
			{
				if (control is System.Windows.Forms.TextBoxBase)
				{
					control.Text = string.Empty;
				}
			}
		}

		private void UpdateControlStates()
		{
			// Each setting below comes from a configured flag. progressPanel first goes through
			// SingletonHolderC and then receives its flag.
			InstanceHolder088.Invoke(firearmsComboBox, ConfigValues.Get(46280) != 0);

			InstanceHolder090.Invoke(detailsGroupPanel, ConfigValues.Get(46284) != 0);

			SingletonHolderC.Invoke(progressPanel);

			InstanceHolder090.Invoke(progressPanel, ConfigValues.Get(46288) != 0);

			InstanceHolder090.Invoke(busyIndicator, ConfigValues.Get(46292) != 0);

			SingletonHolder0712.Invoke(busyIndicator, ConfigValues.Get(46296) != 0);
		}

		/// <summary>
		/// Lets UpdateControlStates be attached as an event handler. sender and e are ignored.
		/// </summary>
		private void OnUpdateStates(object sender, EventArgs e)
		{
			UpdateControlStates();
		}
	}
}
