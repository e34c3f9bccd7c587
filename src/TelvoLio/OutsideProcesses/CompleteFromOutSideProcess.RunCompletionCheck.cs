/*
 * Runs the form's completion action and keeps its result grid in step. RunCompletionCheck compares
 * selectedAction against a set of resource strings, and the first match decides which resource
 * string is combined with outputFolder to build the path passed to LoadData. Before each load it
 * calls TrimRowsIfOverLimit to reset gridData and gridView once a configured limit is passed.
 * HandleStatusRefresh sets the isBusy and isEnabled flags from configured values, checks or
 * unchecks every row, and restyles actionButton to match.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DataAccess;
using TelvoLio.ManControls;

namespace TelvoLio.OutsideProcesses
{
	public partial class CompleteFromOutSideProcess : DevComponents.DotNetBar.OfficeForm
	{

		/// <summary>
		/// Only the first matching branch runs, and an unmatched action does nothing. The first
		/// five branches load only when StringChecker.Call returns false for the combo box value.
		/// </summary>
		private void RunCompletionCheck()
		{
			string action = selectedAction;
			if (action == ResourceStrings.GetString(40206))
			{
				TrimRowsIfOverLimit();
				if (!StringChecker.Call(SingletonHolder126.Invoke(processComboBox))) {
					LoadData(TextFormatter.Call(outputFolder, ResourceStrings.GetString(40255)), SingletonHolder126.Invoke(processComboBox));
				}
			}
			else if (action == ResourceStrings.GetString(40213))
			{
				TrimRowsIfOverLimit();
				if (!StringChecker.Call(SingletonHolder126.Invoke(processComboBox))) {
					LoadData(TextFormatter.Call(outputFolder, ResourceStrings.GetString(40382)), SingletonHolder126.Invoke(processComboBox));
				}
			}
			else if (action == ResourceStrings.GetString(40220))
			{
				TrimRowsIfOverLimit();
				if (!StringChecker.Call(SingletonHolder126.Invoke(processComboBox))) {
					LoadData(TextFormatter.Call(outputFolder, ResourceStrings.GetString(40499)), SingletonHolder126.Invoke(processComboBox));
				}
			}
			else if (action == ResourceStrings.GetString(40225))
			{
				TrimRowsIfOverLimit();
				TrimRowsIfOverLimit();
				if (!StringChecker.Call(SingletonHolder126.Invoke(processComboBox))) {
					LoadData(TextFormatter.Call(outputFolder, ResourceStrings.GetString(40624)), SingletonHolder126.Invoke(processComboBox));
				}
			}
			else if (action == ResourceStrings.GetString(40232))
			{
				TrimRowsIfOverLimit();
				if (!StringChecker.Call(SingletonHolder126.Invoke(processComboBox))) {
					LoadData(TextFormatter.Call(outputFolder, ResourceStrings.GetString(40741)), SingletonHolder126.Invoke(processComboBox));
				}
			}
			else if (action == ResourceStrings.GetString(40199))
			{
				TrimRowsIfOverLimit();
				// This branch has no StringChecker guard and passes an empty string, so it loads
				// whatever the combo box holds.
				LoadData(TextFormatter.Call(outputFolder, ResourceStrings.GetString(40154)), "");
			}
		}

		/// <summary>
		/// A value equal to the configured limit leaves the grid alone. Only a strictly greater
		/// value runs the four reset calls, on gridData first and then on gridView.
		/// </summary>
		void TrimRowsIfOverLimit()
		{
			if (SingletonHolder010.Invoke(Singleton023.Invoke(gridData)) > ConfigValues.GetValue(3724))
			{
				InstanceHolder083.Invoke(gridData);
				SingletonHolder1083.Invoke(gridData);
				SingletonHolder0552.Invoke(gridView, gridData);
				SharedHolder78.Invoke(gridView);
			}
		}

		void SetAllRowsChecked(bool isChecked)
		{
			// Iterates by hand with the non-generic enumerator and disposes it in finally, as
			// foreach would.
			IEnumerator chrCellEnumerator = ((IEnumerable)gridView.Rows).GetEnumerator();
			try
			{
				while (chrCellEnumerator.MoveNext())
				{
					// Every row must have this named column, because the cell indexer throws when
					// the column is absent.
					var chrCell = ((DataGridViewRow)chrCellEnumerator.Current).Cells[ResourceStrings.GetString(39932)];
					chrCell.Value = isChecked;
				}
			}
			finally
			{
				IDisposable chrCellEnumerator_Dispose = chrCellEnumerator as IDisposable;
				if (chrCellEnumerator_Dispose != null)
				    chrCellEnumerator_Dispose.Dispose();
			}
		}

		/// <summary>
		/// isBusy is read after it may have just been reassigned inside the isEnabled block, so the
		/// order of these blocks matters.
		/// </summary>
		private void HandleStatusRefresh(object sender, EventArgs e)
		{
			if (isEnabled)
			{
				isBusy = ConfigValues.GetValue(3728) != 0;
				isEnabled = ConfigValues.GetValue(3732) != 0;
			}
			if (isBusy)
			{
				isBusy = ConfigValues.GetValue(3736) != 0;
				SetAllRowsChecked(ConfigValues.GetValue(3740) != 0);
				SingletonHolder071.Invoke(actionButton, InstanceHolder128.Call());
			}
			else
			{
				isBusy = ConfigValues.GetValue(3744) != 0;
				SetAllRowsChecked(ConfigValues.GetValue(3748) != 0);
				SingletonHolder071.Invoke(actionButton, PrimaryButtonStyle.Call());
			}
		}

		/// <summary>
		/// Releases components only on an explicit dispose, not from a finalizer; the base class is
		/// always called.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
                    components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
