/*
 * Runs the load-time setup of the acquire control, hooks the form-closing save, and tracks one
 * selection across a reload of the firearm combo. HandleLoad registers the close handlers and sets
 * control visibility and switch states from a settings row and stored values. It then fills the
 * grids and lookup tables in a fixed order. Two flags, isLimitExceeded and FeatureFlagHolder,
 * choose which extra tables are built at load. The same flags choose which rows are written back
 * in HandleFormClosingSave.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Acquire
{
	public partial class AcquireUC : UserControl
	{
		private void HandleLoad(object sender, EventArgs e)
		{
			// ParentForm is dereferenced without a check, so the control must already sit on a
			// form when Load fires. Otherwise this line throws.
			ParentForm.FormClosing += this.HandleFormClosing;
			ParentForm.FormClosed += this.HandleFormClosed;
			// hasExtraField is true only when one column of a settings row, read as text, equals
			// the expected string exactly.
			hasExtraField = DefaultHolder67.Get().Rows[EmbeddedBlob.ReadInt32(18640)][ColumnNames.Get(1262)].ToString() == ColumnNames.Get(32470);
			if (hasExtraField)
			{
				Holder023.Invoke(categoryComboBox, EmbeddedBlob.ReadInt32(18648) != 0);
				Holder023.Invoke(actionComboBox, EmbeddedBlob.ReadInt32(18652) != 0);
			}
			if (DefaultHolder67.Get().Rows[EmbeddedBlob.ReadInt32(18656)][ColumnNames.Get(1262)].ToString() == ColumnNames.Get(32475))
			{
				SelfInstanceHolder061.Invoke(dataAccess, ColumnNames.Get(32480), ColumnNames.Get(32497), ColumnNames.Get(32506));
				exemptLabel.Visible = EmbeddedBlob.ReadInt32(18660) != 0;
				switchFilter.Visible = EmbeddedBlob.ReadInt32(18664) != 0;
			}
			// Each switch is on only when the returned value equals the same string passed as the
			// fourth argument. Any other result turns it off.
			autoFillSwitch.Value = SelfInstanceHolder052.Invoke(dataAccess, DefaultHolder19.Get(), ColumnNames.Get(32531), ColumnNames.Get(32566), EmbeddedBlob.ReadInt32(18668) != 0) == ColumnNames.Get(32566);
			switchFilter.Value = SelfInstanceHolder052.Invoke(dataAccess, DefaultHolder19.Get(), ColumnNames.Get(32589), ColumnNames.Get(32612), EmbeddedBlob.ReadInt32(18676) != 0) == ColumnNames.Get(32612);
			InstanceHolder90.Invoke(dateAcquire, SingletonHolder015.Get());
			panelDetails.Visible = EmbeddedBlob.ReadInt32(18684) != 0;
			Holder008.Invoke(detailsPanel, EmbeddedBlob.ReadInt32(18688) != 0);
			InitializeGrid();
			EnsureValidAcquireDate();
			SingletonHolder031.Invoke(fflNumberTextBox, OwnerWindowProvider.Get());
			fflNumberTextBox.PrintCheck = EmbeddedBlob.ReadInt32(18692) != 0;
			gridPanel2.Visible = SingletonHolder0292.Get();
			currentFilter = DataAccessReader.Invoke(dataAccess, ColumnNames.Get(32643));
			// A null or empty stored filter falls back to a fixed default text.
			actionComboBox2.Text = string.IsNullOrEmpty(currentFilter) ? ColumnNames.Get(32674) : currentFilter;
			descriptionBox2.Text = ValidatorReader.Invoke(actionComboBox2);
			statusTextBox.Text = ColumnNames.Get(25768);
			serialLabel.Visible = EmbeddedBlob.ReadInt32(18700) != 0;
			amountTextBox.Visible = EmbeddedBlob.ReadInt32(18704) != 0;
			if (SingletonHolder0292.Get())
			{
				// Each read is wrapped in an empty catch. If a stored value fails to load, that
				// control keeps its current state and loading continues.
				try
				{
					autoSwitch.Value = Holder043.Get(SharedHolder63.Invoke(dataAccess, DefaultHolder19.Get(), ColumnNames.Get(32681)));
				}
				catch
				{
				}
				try
				{
					SingletonHolder1032.Invoke(countUpDown, DefaultHolder112.Get(InstanceHolder48.Invoke(dataAccess, DefaultHolder19.Get(), ColumnNames.Get(32712))));
				}
				catch
				{
				}
			}
			firearmCombo.SelectedIndex = EmbeddedBlob.ReadInt32(18708);
			PairHolder106.Invoke(firearmCombo);
			SelfInstanceHolder070.Invoke(firearmCombo, EmbeddedBlob.ReadInt32(18712) != 0);
			SingletonHolder112.Invoke(firearmCombo, new EventHandler(OnFirearmSelected));
			detailsPanel4.Visible = EmbeddedBlob.ReadInt32(18716) != 0;
			footerPanel.Visible = EmbeddedBlob.ReadInt32(18720) != 0;
			actionPanel.Visible = EmbeddedBlob.ReadInt32(18724) != 0;
			dealerPanel.Visible = EmbeddedBlob.ReadInt32(18728) != 0;
			// CreateColumns adds named columns to importersTable. If HandleLoad ran twice on the
			// same instance, the second Add of an existing name would throw a
			// DuplicateNameException.
			CreateColumns();
			InitializeDataSource();
			LoadResults();
			// This check and the FeatureFlagHolder check below are repeated in
			// HandleFormClosingSave. Tables built here are saved there under the same conditions.
			if (isLimitExceeded)
			{
				InitializeSecondaryGrid();
			}
			if (FeatureFlagHolder.Get())
			{
				BuildAcquireColumns();
			}
			if (DefaultHolder42.Get())
			{
				SelfInstanceHolder117.Invoke(reportConnection, ColumnNames.Get(32743));
				clearButton.Visible = EmbeddedBlob.ReadInt32(18732) != 0;
			}
			// The save handler is attached only after every table above is built. A close during
			// loading therefore cannot reach it.
			SingletonHolder135.Get(this).FormClosing += this.HandleFormClosingSave;
			caliberComboBox.AutoCompleteMode = (AutoCompleteMode)EmbeddedBlob.ReadInt32(18736);
			actionComboBox.AutoCompleteMode = (AutoCompleteMode)EmbeddedBlob.ReadInt32(18740);
			LoadSettings();
			UpdateButtonStates();
		}

		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			// Both close events clear isLoading, so the flag is already false whichever of the two
			// arrives first.
			isLoading = false;
		}

		private void HandleFormClosed(object sender, FormClosedEventArgs e)
		{
			isLoading = false;
		}

		/// <summary>
		/// Remembers the key column of the selected row, unless the index equals the value read
		/// from the blob, and then calls Holder024 on the combo. Afterwards it scans the DataSource
		/// rows, adding one step per row up to and including the first row whose key matches, and
		/// selects the resulting index. The key is read through ComboDataDT but matched against
		/// DataSource.
		/// </summary>
		private void SaveComboRows()
		{
			string text = string.Empty;
			int num = EmbeddedBlob.ReadInt32(18752);
			if (firearmCombo.SelectedIndex != EmbeddedBlob.ReadInt32(18756))
			{
				text = firearmCombo.ComboDataDT.Rows[firearmCombo.SelectedIndex][ColumnNames.Get(32764)].ToString();
			}
			Holder024.Invoke(firearmCombo);
			// With no remembered key, the selection is not restored.
			if (!string.IsNullOrEmpty(text))
			{
				foreach (DataRow dataRow in ((DataTable)firearmCombo.DataSource).Rows)
				{
					num += EmbeddedBlob.ReadInt32(18760);
					if (dataRow[ColumnNames.Get(32764)].ToString() == text)
					{
						break;
					}
				}
				// If no row matches, num ends at its start value plus one step for every row.
				firearmCombo.SelectedIndex = num;
			}
		}

		private void HandleFormClosingSave(object sender, FormClosingEventArgs e)
		{
			if (isLimitExceeded)
			{
				SaveGridRows();
			}
			if (FeatureFlagHolder.Get())
			{
				RefreshGridRows();
			}
			InstanceHolder108.Invoke(dataAccess, ColumnNames.Get(32783), EmbeddedBlob.ReadInt32(18764) != 0, acquireId, EmbeddedBlob.ReadInt32(18768), "", "");
		}

		private void InitializeGrid()
		{
			Holder004.Get(this, SingletonHolder1342.Invoke(dataAccess, ColumnNames.Get(32989), EmbeddedBlob.ReadInt32(18772), EmbeddedBlob.ReadInt32(18776), "", "", "", EmbeddedBlob.ReadInt32(18780) != 0));
			Holder123.Invoke(SingletonHolder129.Get(this).Rows, SelfInstanceHolder046.Invoke(SingletonHolder129.Get(this)), EmbeddedBlob.ReadInt32(18784));
			Holder077.Invoke(SingletonHolder129.Get(this));
		}

		/// <summary>
		/// Walks up the Parent chain and returns the first Form it meets, including the control
		/// itself. For a text box in a panel on a form, it passes the panel and returns the form.
		/// It returns null when no ancestor is a Form.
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
				return FindParentForm(control.Parent);
			}
			return null;
		}

		/// <summary>
		/// All four added columns are string-typed.
		/// </summary>
		private void CreateColumns()
		{
			DataColumn dataColumn = importersTable.Columns.Add(ColumnNames.Get(9409), typeof(string));
			DataColumn dataColumn2 = importersTable.Columns.Add(ColumnNames.Get(33088), typeof(string));
			DataColumn dataColumn3 = importersTable.Columns.Add(ColumnNames.Get(33113), typeof(string));
			DataColumn dataColumn4 = importersTable.Columns.Add(ColumnNames.Get(33126), typeof(string));
		}

		private void InitializeDataSource()
		{
			manufacturersTable = SingletonHolder1342.Invoke(dataAccess, ColumnNames.Get(32989), EmbeddedBlob.ReadInt32(18788), EmbeddedBlob.ReadInt32(18792), "", "", "", EmbeddedBlob.ReadInt32(18796) != 0);
			InstanceHolder44.Invoke(manufacturersTable, ColumnNames.Get(33149));
		}

		/// <summary>
		/// Runs only when isLimitExceeded is set, so modelsTable and calibersTable stay unassigned
		/// otherwise.
		/// </summary>
		private void InitializeSecondaryGrid()
		{
			modelsTable = SingletonHolder1372.Invoke(dataAccess, ColumnNames.Get(33182));
			calibersTable = SingletonHolder1342.Invoke(dataAccess, ColumnNames.Get(33245), EmbeddedBlob.ReadInt32(18800), EmbeddedBlob.ReadInt32(18804), "", "", "", EmbeddedBlob.ReadInt32(18808) != 0);
			InstanceHolder44.Invoke(calibersTable, ColumnNames.Get(33407));
		}
	}
}
