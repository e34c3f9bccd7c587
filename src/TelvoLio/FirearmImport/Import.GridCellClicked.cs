/*
 * Reacts to import-grid clicks: if canImport is set, it tints the clicked cell and sets the import
 * button's enabled state from ImportRecords.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Singletons;

namespace TelvoLio.FirearmImport
{
	public partial class Import : DevComponents.DotNetBar.OfficeForm
	{
		private void GridCellClicked(object sender, DataGridViewCellEventArgs e)
		{
			Console.WriteLine(StringResources.GetString(246380));

			if (!canImport)
			{
				return;
			}

			Console.WriteLine(StringResources.GetString(246415));
			// Header clicks give an index of -1, so only real cells are tinted.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				importGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LightCyan;
			}
			// The bool becomes 1 or 0 and is compared unsigned with the flag; with a flag of 0,
			// the button is enabled only when ImportRecords returns true.
			importButton.Enabled = (ImportRecords(IntConstants.GetFlag(53876) != 0) ? 1u : 0u) > (uint)IntConstants.GetFlag(53880);
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
