/*
 * Prepares the control when its layout loads. It first decides whether extended mode applies,
 * using a configuration row and a database row count. It then sizes the main and bottom layouts,
 * reads switch and quantity settings from the database, and builds the report table that backs
 * recordsGrid. Finally it loads the item grid and the disposition list, and only then subscribes
 * to vendor selection. LoadDetailData picks one of two queries by isExtendedMode, binds the result
 * to ItemsGrid and reapplies the search filter. CountRecords returns a single cell of a query
 * result as an int.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Payments.Receipts;
using TelvoLio.Core;

namespace TelvoLio.Dispositions
{
	public partial class FFLDispose : UserControl
	{
		private void HandleLoadLayout(object sender, EventArgs e)
		{
			// isExtendedMode is assigned only when both this configuration check and the row-count
			// check below pass; otherwise it keeps its current value.
			if (Holder117.Execute(Convert.ToString(ConstantProvider.Execute().Rows[ConstantResolver.ReadInt32(24596)][DefaultValues.GetString(1332)]), DefaultValues.GetString(48186)))
			{
				// The row count of the query result is compared against a threshold read from
				// ConstantResolver.
				if (dbConnection.Select(DefaultValues.GetString(64813), ConstantResolver.ReadInt32(24600), ConstantResolver.ReadInt32(24604), DefaultValues.GetString(65029), DefaultValues.GetString(37698), "", ConstantResolver.ReadInt32(24608) != 0).Rows.Count > ConstantResolver.ReadInt32(24612))
				{
					isExtendedMode = ConstantResolver.ReadInt32(24616) != 0;
				}
			}
			// Both branches pass the same two layouts to BirchHarbor, so the condition only
			// chooses which index and size pair each layout gets.
			if (InstanceHolder0082.Execute())
			{
				BirchHarbor.Invoke(ResourceToken08.Invoke(mainLayout), ConstantResolver.ReadInt32(24620), InstanceHolder013.Execute((SizeType)ConstantResolver.ReadInt32(24624), ConstantResolver.ReadSingle(24628)));
				BirchHarbor.Invoke(ResourceToken08.Invoke(bottomLayout), ConstantResolver.ReadInt32(24632), InstanceHolder013.Execute((SizeType)ConstantResolver.ReadInt32(24636), ConstantResolver.ReadSingle(24640)));
			}
			else
			{
				BirchHarbor.Invoke(ResourceToken08.Invoke(mainLayout), ConstantResolver.ReadInt32(24644), InstanceHolder013.Execute((SizeType)ConstantResolver.ReadInt32(24648), ConstantResolver.ReadSingle(24652)));
				BirchHarbor.Invoke(ResourceToken08.Invoke(bottomLayout), ConstantResolver.ReadInt32(24656), InstanceHolder013.Execute((SizeType)ConstantResolver.ReadInt32(24660), ConstantResolver.ReadSingle(24664)));
			}
			if (InstanceHolder0454.Execute())
			{
				BirchHarbor.Invoke(ResourceToken08.Invoke(mainLayout), ConstantResolver.ReadInt32(24668), InstanceHolder013.Execute((SizeType)ConstantResolver.ReadInt32(24672), ConstantResolver.ReadSingle(24676)));
				// Each empty catch means a missing or unconvertible setting leaves the control at
				// its current value, and loading continues.
				try
				{
					autoSwitch.Value = Convert.ToBoolean(dbConnection.GetSQLResults(InvoiceOptions.Execute(), DefaultValues.GetString(65046)));
				}
				catch
				{
				}
				try
				{
					quantityInput.Value = Convert.ToDecimal(InstanceHolder0842.Invoke(dbConnection, InvoiceOptions.Execute(), DefaultValues.GetString(65083)));
				}
				catch
				{
				}
			}
			else
			{
				BirchHarbor.Invoke(ResourceToken08.Invoke(mainLayout), ConstantResolver.ReadInt32(24680), InstanceHolder013.Execute((SizeType)ConstantResolver.ReadInt32(24684), ConstantResolver.ReadSingle(24688)));
				try
				{
					PrintCheckSwitch.Value = Convert.ToBoolean(dbConnection.GetSQLResults(InvoiceOptions.Execute(), DefaultValues.GetString(65120)));
				}
				catch
				{
				}
				// In this branch the auto switch, the quantity input and their labels take their
				// visibility from constants.
				autoSwitch.Visible = ConstantResolver.ReadInt32(24692) != 0;
				quantityInput.Visible = ConstantResolver.ReadInt32(24696) != 0;
				captionLabel.Visible = ConstantResolver.ReadInt32(24700) != 0;
				autoLabel.Visible = ConstantResolver.ReadInt32(24704) != 0;
			}
			// The vendor selection is reset here and again at the end. SelectVendor is attached
			// only after both resets, so neither reset triggers it.
			vendorComboBox.SelectedIndex = ConstantResolver.ReadInt32(24708);
			vendorComboBox.Text = string.Empty;
			activeSwitch.Value = (Holder117.Execute(InstanceHolder070.Invoke(dbConnection, InvoiceOptions.Execute(), DefaultValues.GetString(44087), DefaultValues.GetString(44122), ConstantResolver.ReadInt32(24712) != 0), DefaultValues.GetString(44122)) ? 1 : 0) > ConstantResolver.ReadInt32(24716);
			EmberOutpost.Invoke(dateFilter, DateTime.Now);
			reportTable.Columns.Add(DefaultValues.GetString(2289), typeof(int));
			reportTable.Columns.Add(DefaultValues.GetString(9479), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(19880), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(9535), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(9611), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(9577), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(9425), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(9649), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(17852), typeof(string));
			reportTable.Columns.Add(DefaultValues.GetString(37399), typeof(string));
			// The ten base columns exist before binding. In extended mode an eleventh column is
			// added afterwards, and the grid columns looked up by constant indices are then
			// adjusted, so those lookups rely on the added column.
			recordsGrid.DataSource = reportTable;
			if (isExtendedMode)
			{
				reportTable.Columns.Add(DefaultValues.GetString(37698), typeof(string));
				InstanceHolder1243.Invoke(recordsGrid.Columns[ConstantResolver.ReadInt32(24720)], DefaultValues.GetString(56084));
				InstanceHolder049.Invoke(recordsGrid.Columns[ConstantResolver.ReadInt32(24724)], DefaultValues.GetString(37698));
				InstanceHolder0614.Invoke(recordsGrid.Columns[ConstantResolver.ReadInt32(24728)], ConstantResolver.ReadInt32(24732) != 0);
			}
			if (SelfHolder112.Execute())
			{
				// InitializeColumns runs only when SelfHolder112 returns true, and always before
				// the detail data is loaded.
				InitializeColumns();
			}
			LoadDetailData();
			SelfHolder048.Invoke(codeValidator, InstanceHolder1282.Execute());
			// PrintCheckSwitch is read from the database only when InstanceHolder0454 returned
			// false; otherwise its existing value is copied into the validator.
			codeValidator.PrintCheck = PrintCheckSwitch.Value;
			dateFilter.Value = DateTime.Now;
			LoadDispositionList();
			vendorComboBox.SelectedIndex = ConstantResolver.ReadInt32(24736);
			vendorComboBox.Text = string.Empty;
			Holder131.Invoke(vendorComboBox);
			vendorComboBox.SelectedIndexChanged += SelectVendor;
		}

		/// <summary>
		/// Replaces resultTable on every call and rebinds ItemsGrid. isExtendedMode must already be
		/// settled, because it selects both the query and the extra column formatting.
		/// </summary>
		private void LoadDetailData()
		{
			string query = string.Empty;
			if (isExtendedMode)
			{
				query = DefaultValues.GetString(65157);
				resultTable = dbConnection.Select(query, ConstantResolver.ReadInt32(24740), ConstantResolver.ReadInt32(24744), "", "", "", ConstantResolver.ReadInt32(24748) != 0);
				ItemsGrid.DataSource = resultTable;
				InstanceHolder1243.Invoke(ItemsGrid.Columns[ConstantResolver.ReadInt32(24752)], DefaultValues.GetString(56084));
				InstanceHolder049.Invoke(ItemsGrid.Columns[ConstantResolver.ReadInt32(24756)], DefaultValues.GetString(37698));
				InstanceHolder0614.Invoke(ItemsGrid.Columns[ConstantResolver.ReadInt32(24760)], ConstantResolver.ReadInt32(24764) != 0);
			}
			else
			{
				query = DefaultValues.GetString(66483);
				resultTable = dbConnection.Select(query, ConstantResolver.ReadInt32(24768), ConstantResolver.ReadInt32(24772), "", "", "", ConstantResolver.ReadInt32(24776) != 0);
				ItemsGrid.DataSource = resultTable;
			}
			// The filter is applied after rebinding, so the newly loaded table is filtered as
			// well.
			ApplySearchFilter();
		}

		/// <summary>
		/// Reads one cell, at a row and column index taken from constants. An empty result throws
		/// on the row index, and a DBNull cell cannot be converted by Convert.ToInt32.
		/// </summary>
		private int CountRecords()
		{
			string query = DefaultValues.GetString(67779);
			return Convert.ToInt32(dbConnection.Select(query, ConstantResolver.ReadInt32(24780), ConstantResolver.ReadInt32(24784), "", "", "", ConstantResolver.ReadInt32(24788) != 0).Rows[ConstantResolver.ReadInt32(24792)][ConstantResolver.ReadInt32(24796)]);
		}

		private void HandleHelpRequest(object sender, HelpEventArgs hlpevent)
		{
			// Passes this control through SingletonHolder068 and hands the result to
			// InstanceHolder0894.
			InstanceHolder0894.Invoke(SingletonHolder068.Execute(this));
		}
	}
}
