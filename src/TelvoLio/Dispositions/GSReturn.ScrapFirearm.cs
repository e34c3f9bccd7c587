/*
 * Runs the scrap workflow for a row of the GSReturn detail grid, and handles the grid's
 * right-click selection. The mouse-down handler stores the clicked row in rowCount and fills the
 * input boxes; the scrap button later reads the ID at that same rowCount, so a row must be
 * selected first. A confirmed scrap reloads the row's details, shows ScrapDialog, and then, only
 * if the item was scrapped, shows GunsmithReplace to choose between a replacement movement and a
 * plain removal. Every click ends by resetting inputs and reloading the grid.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Scrap;
using TelvoLio.ManScrap;

namespace TelvoLio.Dispositions
{
	public partial class GSReturn : UserControl
	{
		private void buttonX5_Click(object sender, EventArgs e)
		{
			string error = string.Empty;
			// The dialog result is compared through its string form, so only a result that
			// converts to "Permanent" starts the scrap; any other choice goes straight to the
			// reset below.
			if (TaskDialog.Show(CreateScrapDialog()).ToString() == "Permanent")
			{
				string cat = "Inventory";
				string desc32 = "Item Scrapped";
				// The ID comes from the row last chosen by right-click, and the cast needs the
				// cell to hold a boxed int.
				int corrID = (int)detailGrid.Rows[rowCount].Cells["ID"].Value;
				// firearmID is assigned only inside the GunsmithReplace block and read only when
				// replaced is true, which is also set there.
				int firearmID;
				string newSerialNumber = string.Empty;
				bool replaced = ConstantResolver.ReadInt32(35748) != 0;
				// detailTable is replaced by a fresh query for this ID, so both dialogs and every
				// later row lookup read this result.
				detailTable = connection.Select(cat, corrID, ConstantResolver.ReadInt32(35752), "", "", "", ConstantResolver.ReadInt32(35756) != 0);
				// Only the start of the insert statement is built here; it goes to ScrapDialog
				// with the rows, date and user ID.
				string sql = "Insert into scraps (FID, UID, DispoDate, Qty, Location, Reason, Type, Comments) values ";
				DataTable dt = detailTable;
				ScrapDialog dlg;
				DateTime value = dateInput.Value;
				dlg = new ScrapDialog(sql, dt, value.ToString(), Global._user_id);
				try
				{
					dlg.ShowDialog();
					// isReadOnly carries the dialog's scrapped flag and chooses which branch below
					// runs.
					isReadOnly = dlg.scrapped;
				}
				finally
				{
					if (dlg != null)
					{
						dlg.Dispose();
					}
				}
				if (isReadOnly)
				{
					GunsmithReplace repl = new GunsmithReplace(detailTable.Rows[ConstantResolver.ReadInt32(35760)]);
					try
					{
						repl.ShowDialog();
						firearmID = repl.firearmID;
						newSerialNumber = repl.newSerialNumber;
						// This overwrites the resolved starting value of replaced, so the branch
						// below follows the dialog's answer.
						replaced = repl.Replaced;
					}
					finally
					{
						if (repl != null)
						{
							repl.Dispose();
						}
					}
					if (replaced)
					{
						DBConnect dbConnect = connection;
						value = dateInput.Value;
						// The movement row is built from the refreshed detail fields plus the new
						// firearmID and the control's dispositionCode.
						dbConnect.dSetMovement(value.ToString(),
							detailTable.Rows[ConstantResolver.ReadInt32(35764)]["Location"].ToString(),
							detailTable.Rows[ConstantResolver.ReadInt32(35768)]["Reason"].ToString(),
							detailTable.Rows[ConstantResolver.ReadInt32(35772)]["Comments"].ToString(),
							detailTable.Rows[ConstantResolver.ReadInt32(35776)]["Detr"].ToString(),
							detailTable.Rows[ConstantResolver.ReadInt32(35780)]["AmmoID"].ToString(),
							detailTable.Rows[ConstantResolver.ReadInt32(35784)]["GunID"].ToString(),
							firearmID, dispositionCode);
						connection.CreateQuery(desc32, corrID, ConstantResolver.ReadInt32(35788), "Scrapped", "Gunsmith/Parts", newSerialNumber);
						string format = "Serial {0} scrapped on {1}, replaced by {2} at {3}";
						// The format string has four placeholders, filled at resolved indexes with
						// the old serial, the current time, the new serial and the location.
						object[] args = new object[ConstantResolver.ReadInt32(35792)];
						args[ConstantResolver.ReadInt32(35796)] = detailTable.Rows[ConstantResolver.ReadInt32(35800)]["SerialNumber"].ToString();
						args[ConstantResolver.ReadInt32(35804)] = DateTime.Now;
						args[ConstantResolver.ReadInt32(35808)] = newSerialNumber;
						args[ConstantResolver.ReadInt32(35812)] = detailTable.Rows[ConstantResolver.ReadInt32(35816)]["Location"].ToString();
						error = string.Format(format, args);
					}
					else
					{
						connection.CreateQuery(desc32, corrID, ConstantResolver.ReadInt32(35820), "Scrapped", "Removed from Inventory", "");
						error = string.Format("Serial {0} scrapped on {1}", detailTable.Rows[ConstantResolver.ReadInt32(35824)]["SerialNumber"].ToString(), DateTime.Now);
					}
				}
				else
				{
					error = "Please send item back to Department of Training /n Remove from Gunsmith Queue";
				}
				// The updated pendingTotal is passed to the alert on every confirmed scrap,
				// whichever branch ran.
				pendingTotal += ConstantResolver.ReadInt32(35828);
				new Alert(error, pendingTotal, ConstantResolver.ReadInt32(35832), ConstantResolver.ReadInt32(35836), (eDesktopAlertColor)ConstantResolver.ReadInt32(35840), (eAlertPosition)ConstantResolver.ReadInt32(35844)).Show();
			}
			// These run even when the first dialog was not confirmed.
			ResetInputs();
			LoadGridData();
			isFiltered = ConstantResolver.ReadInt32(35848) != 0;
		}

		/// <summary>
		/// Only saveCommand is placed in the array; any other slots stay null.
		/// </summary>
		private Command[] buttonCommands()
		{
			Command[] c = new Command[ConstantResolver.ReadInt32(35852)];
			c[ConstantResolver.ReadInt32(35856)] = saveCommand;
			return c;
		}

		private void buttonX2_Click(object sender, EventArgs e)
		{
			// The shell opens this relative path against the process's current working directory.
			Process.Start("sanitation.img.gif");
		}

		private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
		{
			if ((int)e.Button == ConstantResolver.ReadInt32(35860))
			{
				DataGridView.HitTestInfo hit = detailGrid.HitTest(e.X, e.Y);
				if ((int)hit.Type == ConstantResolver.ReadInt32(35864))
				{
					detailGrid.ClearSelection();
					detailGrid.Rows[hit.RowIndex].Selected = ConstantResolver.ReadInt32(35868) != 0;
					rowCount = hit.RowIndex;
					// The empty catch means that a null cell stops the remaining boxes and buttons
					// from updating, while the menu and filter lines below still run.
					try
					{
						referenceBox.Text = detailGrid.Rows[rowCount].Cells[ConstantResolver.ReadInt32(35872)].Value.ToString();
						codeBox.Text = detailGrid.Rows[rowCount].Cells[ConstantResolver.ReadInt32(35876)].Value.ToString();
						nameBox.Text = detailGrid.Rows[rowCount].Cells[ConstantResolver.ReadInt32(35880)].Value.ToString();
						amountBox.Text = detailGrid.Rows[rowCount].Cells[ConstantResolver.ReadInt32(35884)].Value.ToString();
						remarksBox.Text = detailGrid.Rows[rowCount].Cells[ConstantResolver.ReadInt32(35888)].Value.ToString();
						statusBox.Text = detailGrid.Rows[rowCount].Cells[ConstantResolver.ReadInt32(35892)].Value.ToString();
						printButton.Enabled = ConstantResolver.ReadInt32(35896) != 0;
						closeButton.Enabled = ConstantResolver.ReadInt32(35900) != 0;
					}
					catch
					{
					}
					copyMenuItem.Visible = ConstantResolver.ReadInt32(35904) != 0;
					isFiltered = ConstantResolver.ReadInt32(35908) != 0;
				}
			}
		}

		private TaskDialogInfo CreateScrapDialog()
		{
			eTaskDialogButton b = (eTaskDialogButton)ConstantResolver.ReadInt32(35912);
			// The two button flags are combined with OR, and the saveCommand array is attached as
			// the dialog's command buttons.
			b |= (eTaskDialogButton)ConstantResolver.ReadInt32(35916);
			string text2 = "This is the completed disposition of the firearm being returned to service. Please select the type of disposal and comments";
			return new TaskDialogInfo("Scrap Dialog", eTaskDialogIcon.Information, "<b>Disposition Information</b>", text2, b, eTaskDialogBackgroundColor.Default, null, buttonCommands(), null, null, null);
		}
	}
}
