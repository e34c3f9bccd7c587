/*
 * Runs a WinForms dialog that shows query results in gridView and acts on them through a set of
 * text boxes, radio buttons and processComboBox. LoadData replaces the shared gridData table each
 * time it runs, and BuildSummary and CompleteCheckedRows work on whatever the last load produced.
 * Each radio handler stores a resource string in selectedAction and reconfigures processComboBox.
 * Only the enable radio and CompleteCheckedRows reload the grid, and both use the same query built
 * from outputFolder. CompleteCheckedRows logs and saves every row whose check cell converts to
 * true, then resets the controls before reloading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.ManControls;

namespace TelvoLio.OutsideProcesses
{
	public partial class CompleteFromOutSideProcess : OfficeForm
	{
		/// <summary>
		/// Shared by LoadData for reading pages and by CompleteCheckedRows for writing log entries
		/// and saving rows.
		/// </summary>
		private SqlDataAccess dataAccess;

		/// <summary>
		/// Replaced as a whole by every LoadData call, so any earlier reference to the table is not
		/// updated afterwards.
		/// </summary>
		private DataTable gridData;

		/// <summary>
		/// Read once in the constructor and combined with a resource string by TextFormatter to
		/// form the query passed to LoadData.
		/// </summary>
		private string outputFolder;

		/// <summary>
		/// Overwritten by whichever radio handler last saw its radio report true.
		/// </summary>
		private string selectedAction;

		private bool isBusy;

		/// <summary>
		/// Set from a config flag in the constructor and set again after rows are completed.
		/// </summary>
		private bool isEnabled;

		private System.ComponentModel.IContainer components;

		private TableLayoutPanel mainLayout;

		private DataGridViewX gridView;

		private TableLayoutPanel inputLayout;

		private TelvoLio.Controls.TextBoxBase valueBox1;

		private TelvoLio.Controls.TextBoxBase valueBox2;

		private TelvoLio.Controls.TextBoxBase valueBox3;

		private TelvoLio.Controls.TextBoxBase valueBox4;

		private TelvoLio.Controls.TextBoxBase valueBox5;

		private TelvoLio.Controls.TextBoxBase valueBox6;

		private SuperTooltip tooltip;

		private ButtonX applyButton;

		private ButtonX cancelButton;

		private DataGridViewTextBoxColumn nameColumn;

		private DataGridViewCheckBoxXColumn checkColumn;

		private DataGridViewTextBoxColumn descriptionColumn;

		private DataGridViewTextBoxColumn statusColumn;

		private DataGridViewTextBoxColumn dateColumn;

		private DataGridViewTextBoxColumn sizeColumn;

		private DataGridViewTextBoxColumn ownerColumn;

		private DataGridViewTextBoxColumn typeColumn;

		private DataGridViewTextBoxColumn idColumn;

		private DataGridViewTextBoxColumn noteColumn;

		private DataGridViewTextBoxColumn pathColumn;

		private GroupPanel optionsPanel;

		private RadioButton radioOne;

		private ComboBoxOSP processComboBox;

		private RadioButton enableRadio;

		private RadioButton radioTwo;

		private RadioButton radioThree;

		private RadioButton radioFour;

		private RadioButton radioFive;

		private ButtonX actionButton;

		public CompleteFromOutSideProcess()
		{
			// These fields are assigned before InitializeComponent, so they already hold values
			// while the designer code builds the controls.
			dataAccess = new SqlDataAccess();
			outputFolder = ResourceStrings.Get(42553);
			isEnabled = ConfigValues.Get(5220) != 0;
			InitializeComponent();
		}

		private void OnEnableRadioChanged(object sender, EventArgs e)
		{
			// Sets enableRadio's checked state from a config flag on every call, whatever the
			// sender's own state.
			CheckedSetter.Invoke(enableRadio, ConfigValues.Get(3616) != 0);
		}

		private void LoadData(string query, string filter = "")
		{
			// The page arguments and the final flag come from config values, and the filter
			// defaults to an empty string.
			gridData = dataAccess.FillPagedTable(query, ConfigValues.Get(3620), ConfigValues.Get(3624), filter, "", ConfigValues.Get(3628) != 0);
			SingletonHolder0552.Invoke(gridView, gridData);
			SharedHolder78.Invoke(gridView);
		}

		private void OnResultCellClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private static string EscapeFilterValue(object value)
		{
			// The ?? turns a null result into an empty string, so the loop below always has a
			// string to scan.
			string text = Convert.ToString(value) ?? string.Empty;
			System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
			foreach (char c in text)
			{
				// Each of these characters is wrapped in brackets so it counts as a literal, not a
				// wildcard. For example "50%'s" becomes "50[%]''s": '%' turns into "[%]" and the
				// quote is doubled by the next branch.
				if (c == '*' || c == '%' || c == '[' || c == ']')
				{
					sb.Append('[').Append(c).Append(']');
				}
				else if (c == '\'')
				{
					// A single quote is doubled so that it cannot end a quoted value early.
					sb.Append("''");
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		private void BuildSummary(object sender, EventArgs e)
		{
			// The counter starts from a config value and decides which format string each
			// non-empty box uses.
			int num = ConfigValues.Get(3632);
			System.Text.StringBuilder stringBuilder = Singleton026.Call();
			System.Collections.IEnumerator enumerator = Singleton074.Invoke(ControlCollectionAccessor.Invoke(inputLayout));
			try
			{
				while (EnumeratorMover.Invoke(enumerator))
				{
					Control val = (Control)EnumeratorCurrent.Invoke(enumerator);
					if (val is TextBoxBase)
					{
						TextBoxBase textBoxBase = val as TextBoxBase;
						// Boxes for which StringChecker returns true are skipped, so they add
						// nothing to the string.
						if (!StringChecker.Call(SingletonHolder126.Invoke(textBoxBase)))
						{
							// The first format is used only while num is zero. Both branches then
							// add a config amount to num, which can move later boxes to the second
							// format. Each piece pairs the control's name with its escaped value.
							if (num == 0)
							{
								SingletonHolder0362.Invoke(stringBuilder, SingletonHolder0262.Call(ResourceStrings.Get(39856), ControlNameReader.Invoke(textBoxBase), EscapeFilterValue(SingletonHolder126.Invoke(textBoxBase))));
								num += ConfigValues.Get(3636);
							}
							else
							{
								SingletonHolder0362.Invoke(stringBuilder, SingletonHolder0262.Call(ResourceStrings.Get(39889), ControlNameReader.Invoke(textBoxBase), EscapeFilterValue(SingletonHolder126.Invoke(textBoxBase))));
								num += ConfigValues.Get(3640);
							}
						}
					}
				}
			}
			finally
			{
				// This disposes the enumerator even when the loop throws, matching what a foreach
				// would do.
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					SingletonHolder119.Invoke(disposable);
				}
			}
			// The built string is handed, together with a value taken from the current gridData,
			// to SingletonHolderD.
			SingletonHolderD.Invoke(InstanceHolder036.Invoke(gridData), InstanceHolder087.Invoke(stringBuilder));
		}

		private void OnClearTextBoxClick(object sender, EventArgs e)
		{
			// The sender is cast with as, so the box that raised the event is the one that gets
			// cleared.
			InstanceHolder038.Invoke(sender as TextBoxBase, string.Empty);
		}

		private void ClearAllTextBoxes(object sender, EventArgs e)
		{
			System.Collections.IEnumerator enumerator = Singleton074.Invoke(ControlCollectionAccessor.Invoke(inputLayout));
			try
			{
				while (EnumeratorMover.Invoke(enumerator))
				{
					Control val = (Control)EnumeratorCurrent.Invoke(enumerator);
					if (val is TextBoxBase)
					{
						// Only TextBoxBase children of inputLayout are cleared. Other controls in
						// the layout are left as they are.
						InstanceHolder038.Invoke(val, string.Empty);
					}
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					SingletonHolder119.Invoke(disposable);
				}
			}
		}

		private void CompleteCheckedRows(object sender, EventArgs e)
		{
			System.Collections.IEnumerator enumerator = SingletonHolder0963.Invoke(InstanceHolder062.Invoke(gridView));
			try
			{
				while (EnumeratorMover.Invoke(enumerator))
				{
					DataGridViewRow val = (DataGridViewRow)EnumeratorCurrent.Invoke(enumerator);
					// A row is acted on only when its cell, looked up by a resource-string key,
					// converts to true.
					if (BoolConverter.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(GridCellAccessor.Invoke(val), ResourceStrings.Get(39932)))))
					{
						// The log entry is written before the save, and it uses a different cell's
						// value from the one the save uses.
						dataAccess.WriteLog(ResourceStrings.Get(39949), SingletonHolder079.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(GridCellAccessor.Invoke(val), ResourceStrings.Get(5717)))), ConfigValues.Get(3644), ConfigValues.Get(3648), ResourceStrings.Get(40137), "");
						dataAccess.SaveRows(SingletonHolder079.Call(SingletonHolder1412.Invoke(SingletonHolder0603.Invoke(GridCellAccessor.Invoke(val), ResourceStrings.Get(7472)))));
					}
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					SingletonHolder119.Invoke(disposable);
				}
			}
			// After every row is handled, the radio, the button style and isEnabled are reset from
			// config values.
			CheckedSetter.Invoke(enableRadio, ConfigValues.Get(3652) != 0);
			SingletonHolder071.Invoke(actionButton, PrimaryButtonStyle.Call());
			isEnabled = ConfigValues.Get(3656) != 0;
			// Reloading replaces gridData, so completed rows appear as the query now returns them.
			LoadData(TextFormatter.Call(outputFolder, ResourceStrings.Get(40154)), "");
		}

		private void OnEnableRadioSelected(object sender, EventArgs e)
		{
			if (SingletonHolder31.Invoke(enableRadio))
			{
				selectedAction = ResourceStrings.Get(40199);
				// Clears the combo's text before the config flag is applied to it, and then
				// reloads the grid. Unlike the other radio handlers, this one does not change the
				// combo type.
				InstanceHolder038.Invoke(processComboBox, string.Empty);
				InstanceHolder090.Invoke(processComboBox, ConfigValues.Get(3660) != 0);
				LoadData(TextFormatter.Call(outputFolder, ResourceStrings.Get(40154)), "");
			}
		}

		private void OnRadioFiveSelected(object sender, EventArgs e)
		{
			if (SingletonHolder31.Invoke(radioFive))
			{
				selectedAction = ResourceStrings.Get(40206);
				InstanceHolder038.Invoke(processComboBox, string.Empty);
				// The combo type and index come from config values. The index is set only after
				// the type is assigned and SingletonHolder1052 has run.
				SingletonHolder39.Invoke(processComboBox, (ComboTypeOSPEnum)ConfigValues.Get(3664));
				SingletonHolder1052.Invoke(processComboBox);
				ComboIndexSetter.Invoke(processComboBox, ConfigValues.Get(3668));
				InstanceHolder090.Invoke(processComboBox, ConfigValues.Get(3672) != 0);
			}
		}

		private void OnRadioFourSelected(object sender, EventArgs e)
		{
			if (SingletonHolder31.Invoke(radioFour))
			{
				selectedAction = ResourceStrings.Get(40213);
				InstanceHolder038.Invoke(processComboBox, string.Empty);
				SingletonHolder39.Invoke(processComboBox, (ComboTypeOSPEnum)ConfigValues.Get(3676));
				SingletonHolder1052.Invoke(processComboBox);
				ComboIndexSetter.Invoke(processComboBox, ConfigValues.Get(3680));
				InstanceHolder090.Invoke(processComboBox, ConfigValues.Get(3684) != 0);
			}
		}

		private void OnRadioThreeSelected(object sender, EventArgs e)
		{
			if (SingletonHolder31.Invoke(radioThree))
			{
				selectedAction = ResourceStrings.Get(40220);
				InstanceHolder038.Invoke(processComboBox, string.Empty);
				SingletonHolder39.Invoke(processComboBox, (ComboTypeOSPEnum)ConfigValues.Get(3688));
				SingletonHolder1052.Invoke(processComboBox);
				ComboIndexSetter.Invoke(processComboBox, ConfigValues.Get(3692));
				InstanceHolder090.Invoke(processComboBox, ConfigValues.Get(3696) != 0);
			}
		}

		private void OnRadioTwoSelected(object sender, EventArgs e)
		{
			if (SingletonHolder31.Invoke(radioTwo))
			{
				selectedAction = ResourceStrings.Get(40225);
				InstanceHolder038.Invoke(processComboBox, string.Empty);
				SingletonHolder39.Invoke(processComboBox, (ComboTypeOSPEnum)ConfigValues.Get(3700));
				SingletonHolder1052.Invoke(processComboBox);
				ComboIndexSetter.Invoke(processComboBox, ConfigValues.Get(3704));
				InstanceHolder090.Invoke(processComboBox, ConfigValues.Get(3708) != 0);
			}
		}

		private void OnRadioOneSelected(object sender, EventArgs e)
		{
			if (SingletonHolder31.Invoke(radioOne))
			{
				selectedAction = ResourceStrings.Get(40232);
				InstanceHolder038.Invoke(processComboBox, string.Empty);
				SingletonHolder39.Invoke(processComboBox, (ComboTypeOSPEnum)ConfigValues.Get(3712));
				SingletonHolder1052.Invoke(processComboBox);
				ComboIndexSetter.Invoke(processComboBox, ConfigValues.Get(3716));
				InstanceHolder090.Invoke(processComboBox, ConfigValues.Get(3720) != 0);
			}
		}

		private void OnCompleteClick(object sender, EventArgs e)
		{
			// All the work is handed to RunCompletionCheck.
			RunCompletionCheck();
		}
	}
}
