/*
 * Compares serial numbers by edit distance, saves the final type chosen in the firearm grid,
 * decides when printing is allowed, and prints a transfer receipt. Grid click and cancel events
 * both go through RefreshGridState, which saves the selected row before re-checking print
 * enablement, so ShouldEnablePrint sees the just-saved finalType. PrintForm reads its data over a
 * connection that is closed before the receipt dialog opens. An exception in these methods ends
 * the method or skips the entry without a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
	public partial class Electronic4473 : UserControl
	{
		private void MatchAndAssignAddresses(List<Firearm_Model> serials, List<Firearm_Model> transposedSerials, List<Multiple_Address_Model> transposedForms)
		{
			Levenshtein levenshtein = new Levenshtein();
			// Walks backwards so RemoveAt does not shift entries still to be visited; the loop
			// stops at index 1, so serials[0] is never compared or removed.
			for (int i = serials.Count() - 1; i >= 1; i--)
			{
				try
				{
					char[] trimChars = new char[1] { ' ' };
					// Only the first space-separated token of each serial is compared; an empty or
					// all-space serial makes array[0] throw, and the catch leaves that entry in
					// the list.
					string[] array = serials[i].SerialNumber.Split(trimChars, StringSplitOptions.RemoveEmptyEntries);
					string[] array2 = form4473.SerialNumber.Split(trimChars, StringSplitOptions.RemoveEmptyEntries);
					int num = levenshtein.iDistance(array2[0], array[0]);
					int length = Math.Max(array2[0].Length, array[0].Length);
					// Similarity as a percentage of the longer token: "ABC123" against "ABC124"
					// gives distance 1, length 6, (6-1)/6 = 83.3%.
					double num2 = (length - num) / (double)length;
					num2 *= 100.0;
					// An entry is dropped only when both the distance exceeds 1 and the similarity
					// is under 50%, e.g. distance 4 on length 6 gives 33%.
					if (num > 1 && num2 < 50.0)
					{
						serials.RemoveAt(i);
						continue;
					}
					if (num == 0)
					{
						transposedSerials.Add(serials[i]);
						serials.Remove(serials[i]);
						continue;
					}
					// A near match is recorded by reusing the name fields: the serial, the
					// distance ("1"), and the rounded percent ("83 %").
					Multiple_Address_Model multiple_Address_Model = new Multiple_Address_Model();
					multiple_Address_Model.NameFirst = serials[i].SerialNumber;
					multiple_Address_Model.NameLast = num.ToString();
					multiple_Address_Model.NameMiddle = Math.Round(num2).ToString() + " %";
					multiple_Address_Model.Id = 0;
					transposedForms.Add(multiple_Address_Model);
				}
				catch
				{
				}
			}
			levenshtein.Dispose();
		}

		private void PrintForm(string formId)
		{
			try
			{
				DataAccess dataAccess = new DataFunctions().GetBusiness();
				List<Firearm_Model> transferredFirearms;
				DataTable businessInfo;
				FFL_Image_Model ffl;
				try
				{
					transferredFirearms = new DataFunctions().GetTransferredFirearms(dataAccess, formId);
					businessInfo = new DataFunctions().GetBusinessInfo(dataAccess, 5, 1, 0, "", "", "");
					ffl = new DataFunctions().GetFFLDownload(dataAccess, 1);
				}
				finally
				{
					if (dataAccess != null)
					{
						((IDisposable)dataAccess).Dispose();
					}
				}
				string invoice = string.Empty;
				double ship = 0.0;
				double transferFee = 0.0;
				TransferReciept transferReciept = new TransferReciept();
				try
				{
					transferReciept.ShowDialog();
					invoice = transferReciept.textBoxXInvoice.Text;
					ship = ((!string.IsNullOrEmpty(transferReciept.textBoxXShipping.Text)) ? Convert.ToDouble(transferReciept.textBoxXShipping.Text.Substring(1, transferReciept.textBoxXShipping.Text.Length - 1)) : 0.0);
					transferFee = ((!string.IsNullOrEmpty(transferReciept.textBoxXTransferFee.Text)) ? Convert.ToDouble(transferReciept.textBoxXTransferFee.Text.Substring(1, transferReciept.textBoxXTransferFee.Text.Length - 1)) : 0.0);
				}
				finally
				{
					if (transferReciept != null)
					{
						((IDisposable)transferReciept).Dispose();
					}
				}
				CreatePDF createPDF = new CreatePDF();
				try
				{
					createPDF.createTransferReceipt(businessInfo, transferredFirearms, ffl, invoice, ship, transferFee);
				}
				finally
				{
					if (createPDF != null)
					{
						((IDisposable)createPDF).Dispose();
					}
				}
			}
			catch
			{
			}
		}

		private bool ShouldEnablePrint()
		{
			// In the rdd_IsBA branch, every firearm needs a non-empty finalType, and an empty list
			// stays enabled; otherwise any firearm at all enables printing.
			bool flag = true;
			if (rdd_IsBA())
			{
				try
				{
					foreach (TempFirearm_Model item in TempFirearms)
					{
						if (string.IsNullOrEmpty(item.finalType))
						{
							flag = false;
						}
					}
				}
				catch
				{
					flag = false;
				}
			}
			else if (TempFirearms.Count == 0)
			{
				flag = false;
			}
			return flag;
		}

		private void SaveSelectedFirearm()
		{
			try
			{
				if (firearmsGrid.SelectedRows.Count == 0)
				{
					return;
				}
				DataAccess dataAccess = new DataFunctions().GetBusiness();
				try
				{
					// The grid row index is used directly into TempFirearms, so the grid rows and
					// the list must stay in the same order.
					int rowIndex = firearmsGrid.SelectedRows[0].Index;
					string finalType = Statics.ToString(firearmsGrid.Rows[rowIndex].Cells[1].Value);
					if (!string.IsNullOrEmpty(finalType))
					{
						TempFirearms[rowIndex].finalType = finalType;
						dataAccess.UpdateRecord("F7D", true, TempFirearms[rowIndex].pf4473Id, 0, finalType, "");
					}
					else
					{
						TempFirearms[rowIndex].finalType = string.Empty;
						dataAccess.UpdateRecord("F7D", true, TempFirearms[rowIndex].pf4473Id, 0, finalType, "");
					}
				}
				finally
				{
					if (dataAccess != null)
					{
						((IDisposable)dataAccess).Dispose();
					}
				}
			}
			catch
			{
			}
		}

		private void OnFirearmGridCellCancel(object sender, DataGridViewCellCancelEventArgs e)
		{
			RefreshGridState(sender);
		}

		private void RefreshGridState(object sender)
		{
			SaveSelectedFirearm();
			new DevAlerts().EditRow(this, (Control)sender, autoResize: true, rowHeight: true, cell: true, blank: true);
			submitButton2.Enabled = ShouldEnablePrint();
		}

		private void OnFirearmGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			RefreshGridState(sender);
		}

		private void SetAddressButtons(bool enableSubmit)
		{
			// Buttons change only when IsFlintFFL holds; with enableSubmit false and no firearms,
			// both buttons keep their current state.
			if (Statics.IsFlintFFL())
			{
				if (enableSubmit)
				{
					cancelButton.Enabled = false;
					submitButton.Enabled = true;
				}
				else if (TempFirearms != null && TempFirearms.Count > 0)
				{
					submitButton.Enabled = false;
					cancelButton.Enabled = true;
				}
			}
		}
	}
}
