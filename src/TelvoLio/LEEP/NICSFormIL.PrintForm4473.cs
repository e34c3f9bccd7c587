/*
 * Prints receipts for the current record and drives the record grid's right-click menu and row
 * colouring, as part of a Windows Forms dialog class. PrintForm4473 loads the record's temporary
 * firearms and creates a PDF object, then hands both to Forms.Receipts with receipt flags taken
 * from settings. The grid handlers read the record id from column 0 and look up its status to
 * choose the menu items and the row colour.
 */
using DevComponents.DotNetBar.Notifications;
using Form = TelvoLio.LEEP.FormValue;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace TelvoLio.LEEP
{
	public partial class NICSFormIL : OfficeForm
	{
		private void PrintForm4473()
		{
			List<TempFirearm_Model> list = Firearm.GetTempFirearms(dataAccess, Form.SafeValue(currentRecord));
			CreatePDF createPDF = PDF.NewPDF();
			// The finally block disposes the PDF even when building the receipts throws.
			try
			{
				// Each receipt flag is true when its setting holds any nonzero value.
				Forms.Receipts(createPDF, currentRecord, list, Form.SafeValue(settings.CustomerReceipts) != 0L, Form.SafeValue(settings.DealerReceipts) != 0L);
			}
			finally
			{
				if (createPDF != null)
				{
					createPDF.Dispose();
				}
			}
		}

		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					DataGridView.HitTestInfo hitTestInfo = dataGridView.HitTest(e.X, e.Y);
					if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
					{
						dataGridView.ClearSelection();
						// Selecting the clicked row first makes SelectedRows[0] that row, so the
						// id read next belongs to it.
						dataGridView.Rows[hitTestInfo.RowIndex].Selected = true;
						int num = Convert.ToInt32(dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells[0].Value);
						string text2 = DataModels.GetStatus4473(dataAccess, num).ToString();
						editItem.Enabled = true;
						deleteItem.Enabled = true;
						viewItem.Enabled = true;
						printItem.Enabled = true;
						exportItem.Visible = true;
						attachItem.Visible = Permissions.CanAttachDocuments();
						verifyItem.Visible = text2 == "PROCEED";
					}
					else
					{
						editItem.Enabled = false;
						deleteItem.Enabled = false;
						viewItem.Enabled = false;
						printItem.Enabled = false;
						exportItem.Visible = false;
						attachItem.Visible = false;
					}
				}
			}
			catch
			{
				// The running failure count is passed to the toast.
				errorCount += 1;
				new Toast("An unexpected error occured at line ", errorCount, 5000, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
			}
		}

		private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// Only the status looked up from the first column's record id decides the colour,
				// and it is applied to the whole row.
				if (e.ColumnIndex != 0)
				{
					return;
				}
				string text = DataModels.GetStatus4473(dataAccess, Convert.ToInt32(e.Value)).ToString();
				if (text != null)
				{
					// Any status other than PROCEED, including an empty one, colours the row red.
					if (text.ToString() == "PROCEED")
					{
						dataGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Green;
					}
					else
					{
						dataGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
					}
				}
			}
			catch
			{
			}
		}
	}
}
