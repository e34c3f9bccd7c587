using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Signing;

namespace TelvoLio.LEEP
{
	public partial class NICSFormIL : OfficeForm
	{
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

		private bool RunNtnCheck()
		{
			if (!Settings.ForceTransfer)
			{
				return true;
			}
			if (string.IsNullOrEmpty(currentRecord.ntn) || !currentRecord.ntn.EndsWith("<Lx", StringComparison.Ordinal))
			{
				GetNTN getNTN = new GetNTN(currentRecord.ntn);
				try
				{
					DialogResult dialogResult = getNTN.ShowDialog();
					F4473 obj = currentRecord;
					DateTime val = currentRecord.transfer_date;
					obj.transfer_date = string.IsNullOrEmpty(val.ToString()) ? DateTime.Now : currentRecord.transfer_date;
					currentRecord.ntn = getNTN.ntn;
					bool flag = dataAccess.SaveIfDirty(currentRecord);
					if (string.IsNullOrEmpty(getNTN.ntn) || !getNTN.ntn.EndsWith("<Lx", StringComparison.Ordinal))
					{
						return false;
					}
				}
				finally
				{
					if (getNTN != null)
					{
						getNTN.Dispose();
					}
				}
			}
			return true;
		}

		private bool RunSignatureCheck()
		{
			DateTime now;
			if (!LEEPMain.ReplayMode)
			{
				if (Settings.ForceTransfer)
				{
					DateTime replayDate = currentRecord.replay_date;
					now = DateTime.Now;
					if (replayDate > now.Date)
					{
						errorCount += 1;
						new AlertNotificationForm("que...", errorCount, 150, 200, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
						return false;
					}
				}
			}
			if (LEEPMain.ReplayMode)
			{
				if (Settings.ForceTransfer)
				{
					DateTime replayDate = currentRecord.replay_date;
					now = DateTime.Now;
					if (replayDate > now.Date)
					{
						errorCount += 1;
						new AlertNotificationForm("que...", errorCount, 150, 200, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
						CaptureSignature captureSignature = new CaptureSignature(SignatureType.Transferee_4473_Initial, currentRecord.user_id, false);
						try
						{
							captureSignature.ShowDialog();
							if (!captureSignature.signatureCaptured)
							{
								errorCount += 1;
								new AlertNotificationForm("que...", errorCount, 150, 200, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
								return false;
							}
							currentRecord = captureSignature.currentF4473;
							errorCount += 1;
							new AlertNotificationForm("que...", errorCount, 150, 200, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
						}
						finally
						{
							if (captureSignature != null)
							{
								captureSignature.Dispose();
							}
						}
						SellerSignature sellerSignature = new SellerSignature(currentRecord);
						try
						{
							DialogResult dialogResult = sellerSignature.ShowDialog();
							if (sellerSignature.user_id != currentRecord.user_id || sellerSignature.recapture)
							{
								CaptureSignature captureSignature2 = new CaptureSignature(SignatureType.Transferor_4473, currentRecord.user_id, false);
								try
								{
									DialogResult dialogResult2 = captureSignature2.ShowDialog();
									if (!captureSignature2.signatureCaptured)
									{
										errorCount += 1;
										new AlertNotificationForm("que...", errorCount, 150, 200, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
										return false;
									}
									currentRecord = captureSignature2.currentF4473;
									errorCount += 1;
									new AlertNotificationForm("qu...", errorCount, 150, 200, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
								}
								finally
								{
									if (captureSignature2 != null)
									{
										captureSignature2.Dispose();
									}
								}
							}
							else
							{
								currentRecord.s2s_completed = DateTime.Now;
							}
						}
						finally
						{
							if (sellerSignature != null)
							{
								sellerSignature.Dispose();
							}
						}
					}
				}
			}
			bool result = dataAccess.SaveIfDirty(currentRecord);
			return true;
		}

		private void OnCellMouseRefresh(object sender, DataGridViewCellMouseEventArgs e)
		{
			dataGridView.ClearSelection();
			dataGrid.ClearSelection();
		}

		private void OnGridsRefreshEvent(object sender, EventArgs e)
		{
			dataGridView.ClearSelection();
			dataGrid.ClearSelection();
		}
	}
}
