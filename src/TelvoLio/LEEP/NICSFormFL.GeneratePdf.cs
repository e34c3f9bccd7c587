/*
 * Produces the PDF for the current form and handles two events on the records grid. A right-click
 * on a cell selects that row and sets up the context menu from that record's stored status and a
 * saved setting. A right-click elsewhere hides or disables the same items. Cell formatting colours
 * each row from the text in column 5.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    public partial class NICSFormFL : OfficeForm
	{
		private void GeneratePdf()
		{
			// The firearm rows are loaded by the current form's key and passed to the PDF builder
			// together with the dealer's barcode and QR display flags.
			List<TempFirearm_Model> tF = dataAccess.TempFirearm_SelectByForm(currentRecord.FormPk);
			using (CreatePDF f = new CreatePDF())
			{
				f.CreateForm4473PDF(currentRecord, tF, DealerIdentity.ShowBarCodesOnNRForm, DealerIdentity.ShowQRCodesOnNRForm);
			}
		}

		private void OnRecordsGridMouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					DataGridView.HitTestInfo hitTestInfo = dataGrid.HitTest(e.X, e.Y);
					if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
					{
						dataGrid.ClearSelection();
						dataGrid.Rows[hitTestInfo.RowIndex].Selected = true;
						// The row selected just above is the clicked one, so this reads the
						// clicked record's FormPk.
						int formPk = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells["FormPk"].Value);
						string status = dataAccess.GetFormStatus(formPk).ToUpper();
						browserMenuItem3.Visible = true;
						browserMenuItem2.Visible = true;
						browserMenuItem1.Visible = true;
						browserMenuItem4.Visible = true;
						toolMenuItem1.Enabled = true;
						reprintMenuItem.Enabled = SaveSettings.AutoPrintReleasesOnSubmission;
						// The status is uppercased, so "Processed" also enables preview; reprint
						// follows only the setting.
						previewMenuItem.Enabled = status == "PROCESSED";
					}
					else
					{
						browserMenuItem3.Visible = false;
						browserMenuItem2.Visible = false;
						browserMenuItem1.Visible = false;
						browserMenuItem4.Visible = false;
						toolMenuItem1.Enabled = false;
						reprintMenuItem.Enabled = false;
					}
				}
			}
			catch
			{
				// The counter is increased before each alert is shown.
				alertCounter++;
				new DesktopAlertMessage("Unable to read the selected record.", alertCounter, 5, 250, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
			}
		}

		private void OnRecordsGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// Only column 5 is checked, but its value sets the colour of the whole row.
				if (e.ColumnIndex != 5)
				{
					return;
				}
				string text = e.Value.ToString();
				if (text != null)
				{
					// For example, "processed" becomes "PROCESSED" and gives Tan; "Pending" gives
					// LightBlue.
					if (text.ToUpper() == "PROCESSED")
					{
						dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Tan;
					}
					else
					{
						dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
					}
				}
			}
			catch
			{
			}
		}
	}
}
