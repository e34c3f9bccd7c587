/*
 * Loads a paged table of process records from SqlDataAccess into a grid when the form loads, then
 * reacts to grid and detail-box events. Clicks on one named column write that cell and the row's
 * id cell back to the store, and clicks on button columns call LoadRecord. After such changes
 * every row is recolored by comparing one of its date cells with the current time. Text in the
 * detail boxes becomes a DataView row filter, so it narrows the grid without querying the store.
 * IsValidProcessName combines two regex tests, a store lookup and the fullAccess flag into a yes
 * or no read from configuration.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataAccess;

namespace TelvoLio.ManProcesses
{

	public partial class ManProcessEdit : DevComponents.DotNetBar.OfficeForm
	{

		private SqlDataAccess dataStore;

		private DataTable processTable;
		/// <summary>
		/// Filter text passed to FillPagedTable on load; starts as a resource string.
		/// </summary>
		private string processFilter;
		private bool fullAccess;
		private bool isPatternMatch;
		private bool isKnownName;
		private bool isExpired;
		private long elapsedTicks;
		private bool includeHidden;
		/// <summary>
		/// While true, HandleCellClick returns before writing anything to the store.
		/// </summary>
		private bool isProcessing;
		private string currentValue;

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Controls.DataGridViewX processGrid;
		private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;
		private System.Windows.Forms.TableLayoutPanel mainLayout;
		private System.Windows.Forms.TableLayoutPanel detailsLayout;
		private TelvoLio.Controls.TextBoxBase nameTextBox;
		private TelvoLio.Controls.TextBoxBase pathTextBox;
		private TelvoLio.Controls.TextBoxBase commandTextBox;
		private TelvoLio.Controls.TextBoxBase argumentsTextBox;
		private TelvoLio.Controls.TextBoxBase workingDirTextBox;
		private TelvoLio.Controls.TextBoxBase descriptionTextBox;
		private TelvoLio.Controls.TextBoxBase ownerTextBox;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn startTimeColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn endTimeColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn intervalColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn timeoutColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn priorityColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn limitColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn retryColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn actionColumn;
		private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn enabledColumn;
		private System.Windows.Forms.Panel buttonPanel;
		private DevComponents.DotNetBar.ButtonX applyButton;
		private System.Windows.Forms.TableLayoutPanel footerLayout;
		private DevComponents.DotNetBar.ButtonX actionButton;
		private DevComponents.DotNetBar.LabelX nameLabel;
		private DevComponents.DotNetBar.LabelX pathLabel;
		private DevComponents.DotNetBar.ButtonX browseButton;
		private TelvoLio.Controls.TextBoxBase firstInputBox;
		private TelvoLio.Controls.TextBoxBase filterTextBox;
		private DevComponents.DotNetBar.Controls.CircularProgress progressIndicator;

		public ManProcessEdit(bool fullFFL)
		{
			dataStore = new SqlDataAccess();
			processFilter = ResourceStrings.Get(65956);
			fullAccess = ConfigValues.GetInt32(22080) != 0;
			currentValue = string.Empty;

			// fullAccess ends up equal to fullFFL, and IsValidProcessName only reaches its two
			// fullAccess branches when it is true.
			fullAccess = fullFFL;

			InitializeComponent();
		}


		private void HandleFormLoad(object sender, EventArgs e)
		{
			firstInputBox.Enabled = ConfigValues.GetInt32(19968) != 0;
			// The table is bound to the grid, so its DefaultView.RowFilter later limits which rows
			// the grid shows.
			processTable = dataStore.FillPagedTable(processFilter, ConfigValues.GetInt32(19972), ConfigValues.GetInt32(19976), "", "", ConfigValues.GetInt32(19980) != 0);
			processGrid.DataSource = processTable;
		}

		private void HandleGridRowsChanged(object sender, EventArgs e)
		{
			if (processGrid.RowCount > 0)
			{
				// Both the target cell and whether it is selected come from configuration; the
				// RowCount check keeps the Rows index from failing on an empty grid.
				processGrid.Rows[ConfigValues.GetInt32(19988)].Cells[ConfigValues.GetInt32(19992)].Selected = ConfigValues.GetInt32(19996) != 0;
				ResetRowStyles();
			}
		}

		private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			HelpTopicResolver.ForForm(this).Show();
		}

		private void HandleCopyDetailsClick(object sender, EventArgs e)
		{
			// The first non-empty box is formatted with one resource string and each later box
			// with another. Single quotes are doubled because RowFilter string literals are quoted
			// with them, so O'Neil becomes O''Neil. If every box is empty the filter is an empty
			// string, and the view then shows all rows.
			int count = 0;
			StringBuilder builder = new StringBuilder();

			foreach (Control control in detailsLayout.Controls)
			{
				// Only Windows Forms TextBoxBase controls are read; labels, buttons and other
				// controls in the layout are skipped.
				if (control is System.Windows.Forms.TextBoxBase)
				{
					if (!string.IsNullOrEmpty(control.Text))
					{
						if (count == 0)
						{
							builder.Append(string.Format(ResourceStrings.Get(39856), control.Name, control.Text.Replace("'", "''")));
							count += 1;
						}
						else
						{
							builder.Append(string.Format(ResourceStrings.Get(39889), control.Name, control.Text.Replace("'", "''")));
							count += 1;
						}
					}
				}
			}

			processTable.DefaultView.RowFilter = builder.ToString();
		}

		private void HandleClearTextClick(object sender, EventArgs e)
		{
			(sender as System.Windows.Forms.TextBoxBase).Text = string.Empty;
		}

		private void HandleCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (isProcessing)
				return;

			// Header clicks report an index of -1, so they are excluded before Rows or Columns is
			// indexed.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && processGrid.Columns[e.ColumnIndex].Name == ResourceStrings.Get(17343))
			{
				dataStore.SaveStatus(
					Convert.ToInt32(processGrid.Rows[e.RowIndex].Cells[ResourceStrings.Get(7472)].Value),
					Convert.ToInt32(processGrid.Rows[e.RowIndex].Cells[ResourceStrings.Get(17343)].Value));
			}
		}

		private void HandleButtonCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (((DevComponents.DotNetBar.Controls.DataGridViewX)sender).Columns[e.ColumnIndex] is DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn)
			{
				// Clicks on the button column's header are ignored; only data rows load a record,
				// with a flag read from configuration.
				if (e.RowIndex >= 0)
				{
					LoadRecord(e.RowIndex, ConfigValues.GetInt32(20016) != 0);
					ResetRowStyles();
				}
			}
		}

		private void HandleDataErrorCheck(object sender, EventArgs e)
		{
			try
			{
				// Commits a pending edit so the cell's Value holds what was typed; an exception
				// from CommitEdit is swallowed, which leaves the edit uncommitted.
				bool b = processGrid.IsCurrentCellDirty;
				if (b)
					processGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
			catch
			{
			}
		}

		private void HandleCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (processGrid.Columns[e.ColumnIndex].Name == ResourceStrings.Get(52320))
			{
				DataGridViewCell cell = processGrid.Rows[e.RowIndex].Cells[ResourceStrings.Get(52320)];
				cell.Value = cell.Value.ToString().Trim();
			}
		}

		private void HandleRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Only the row at e.RowIndex gets the default text.
			processGrid.Rows[e.RowIndex].Cells[ResourceStrings.Get(62982)].Value = ResourceStrings.Get(63037);
		}

		private void ResetRowStyles()
		{
			foreach (DataGridViewRow row in processGrid.Rows)
			{
				// A row whose date is earlier than now, such as yesterday, is painted light pink;
				// any other row is reset to Color.Empty, which clears earlier highlighting.
				if (DateTime.Now > Convert.ToDateTime(row.Cells[ResourceStrings.Get(52349)].Value))
				{
					foreach (DataGridViewCell cell in row.Cells)
					{
						cell.Style.BackColor = Color.LightPink;
					}
				}
				else
				{
					foreach (DataGridViewCell cell in row.Cells)
					{
						cell.Style.BackColor = Color.Empty;
					}
				}
			}
		}

		private bool IsValidProcessName(string value)
		{
			// Both patterns come from resource strings and are compiled again on every call.
			Regex regex = new Regex(ResourceStrings.Get(63050));
			// isKnownName is false unless the second pattern matches and the store accepts the
			// value.
			isPatternMatch = regex.Match(value).Success;

			regex = new Regex(ResourceStrings.Get(63131));
			isKnownName = false;
			// The store is queried only when the second pattern matches, which spares a database
			// call for other input.
			if (regex.Match(value).Success)
			{
				isKnownName = dataStore.CheckValues(value);
			}

			// Branches are checked in order. For example, a value matching only the first pattern
			// with fullAccess false skips the next two checks and returns the result of config
			// 20044. Both fields stay set after the call.
			if (!isPatternMatch && !isKnownName)
				return ConfigValues.GetInt32(20032) != 0;

			if (fullAccess && isKnownName)
				return ConfigValues.GetInt32(20036) != 0;

			if (fullAccess && isPatternMatch)
				return ConfigValues.GetInt32(20040) != 0;

			return ConfigValues.GetInt32(20044) != 0;
		}
	}
}
