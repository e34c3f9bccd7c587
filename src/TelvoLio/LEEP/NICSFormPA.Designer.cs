using System;
using System.Collections;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using TelvoLio.Core;
using Dapper;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
	public partial class NICSFormPA : OfficeForm
	{

		private void HandleGridRightClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
					if (hit.Type == DataGridViewHitTestType.Cell)
					{
						DisplayIndex = hit.RowIndex;
						grid.ClearSelection();
						grid.Rows[hit.RowIndex].Selected = true;
						int Unique = Convert.ToInt32(grid.Rows[grid.SelectedRows[0].Index].Cells[0].Value);
						string transactionNumber = dataAccess.GetNICSTransactionNumber(Unique).Trim();
						printMenuItem.Enabled = true;
						emailMenuItem.Enabled = true;
						exportMenuItem.Enabled = true;
						viewMenuItem.Visible = transactionNumber != "";
					}
					else
					{
						printMenuItem.Enabled = false;
						emailMenuItem.Enabled = false;
						exportMenuItem.Enabled = false;
					}
				}
			}
			catch
			{
				alertCount++;
				DesktopAlert.Show($"Error getting export values, you may need to reload the form. Count {alertCount}.", eDesktopAlertColor.Default, eAlertPosition.BottomRight);
			}
		}

		private void FormatCellStyle(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == 10)
				{
					string ID = Convert.ToString(e.Value);
					if (ID != null)
					{
						if (ID.Trim() != "")
						{
							grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Green;
						}
						else
						{
							grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Orchid;
						}
					}
				}
			}
			catch
			{
			}
		}

		private void LoadSelectedForm(object sender, MouseEventArgs e)
		{
			try
			{
				DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
				if (hit.Type == DataGridViewHitTestType.Cell)
				{
					DisplayIndex = hit.RowIndex;
				}
				int Unique = Convert.ToInt32(grid.Rows[gridRowIndex].Cells[0].Value);
				currentForm = dataAccess.GetExportWithNICS(Unique);
				F4473 f4473 = currentForm;
				DateTime tempTT;
				if (currentForm.FindingTT != DateTime.Parse("12/31/9999"))
				{
					tempTT = currentForm.FindingTT;
				}
				else
				{
					DateTime TT = DateTime.Now;
					tempTT = LocalDateTimeRoundTime(ref TT);
				}
				f4473.FindingTT = tempTT;
				bool live = dataAccess.IsLiveEnabled(currentForm);
				LoadPendingFirearms();
				IEnumerator enumerator = browser.Document.GetElementsByTagName("input").GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						HtmlElement inp = (HtmlElement)enumerator.Current;
						if (inp.GetAttribute("type") == "text")
						{
							inp.SetAttribute("value", "");
						}
						if (inp.GetAttribute("type") == "number")
						{
							inp.SetAttribute("value", "");
						}
						if (inp.GetAttribute("type") == "checkbox")
						{
							inp.SetAttribute("value", "");
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
				browser.Document.GetElementById("formID").SetAttribute("value", currentForm.formattedTransNumber);
				IEnumerator enumerator2 = browser.Document.GetElementsByTagName("input").GetEnumerator();
				try
				{
					while (enumerator2.MoveNext())
					{
						HtmlElement inp2 = (HtmlElement)enumerator2.Current;
						if (inp2.GetAttribute("type") == "submit")
						{
							object U = inp2.InvokeMember("click");
						}
					}
				}
				finally
				{
					if (enumerator2 is IDisposable)
					{
						(enumerator2 as IDisposable).Dispose();
					}
				}
			}
			catch
			{
			}
		}

		private void UpdateGridRowIndex(object sender, MouseEventArgs e)
		{
			if (grid.CurrentRow != null)
			{
				gridRowIndex = grid.CurrentRow.Index;
				LoadPendingFirearms();
			}
		}

	}
}
