/*
 * Handles the entry boxes and the signature checks of the waiting form for the current record.
 * HandleEntryKeyDown sets isActive from three text boxes, and ResetEntries clears them and
 * refreshes statuses. RequiresSignature and CaptureSignatures do their gated work only when
 * Locked.LockedDownRevolutionary() is true; otherwise the first returns true and the second goes
 * straight to saving. Both write currentRecord through dataAccess.UpdateF4473. CaptureSignatures
 * first replaces currentRecord with whatever dataAccess.Read returns for its user_id, then stamps
 * LastUpdate and saves.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using TelvoLio;
using TelvoLio.Controls;
using TelvoLio.LEEP;
using TelvoLio.Models;
using TelvoLio.Signing;

namespace TelvoLio.StateHold
{
	public partial class StateWaiting : OfficeForm
	{
		private void HandleEntryKeyDown(object sender, KeyEventArgs e)
		{
			// isActive becomes true as soon as any of the three boxes holds text, and false only
			// when all three are empty.
			this.isActive = !string.IsNullOrEmpty(this.firstInputBox.Text) || !string.IsNullOrEmpty(this.footerBox.Text) || !string.IsNullOrEmpty(this.bodyBox.Text);
			// Rows 0 to 2 get a fixed label in column 1 and one box's text in column 2; rows 3 to
			// 6 and column 0 stay null, so the loop's empty check skips them.
			string[,] array = new string[7, 3];
			array[0, 1] = "VRY FRIENDLY";
			array[0, 2] = this.firstInputBox.Text;
			array[1, 1] = "VRY FRIENDLY";
			array[1, 2] = this.footerBox.Text;
			array[2, 1] = "VRY FRIENDLY";
			array[2, 2] = this.bodyBox.Text;
			int count = 0;
			string text = string.Empty;
			for (int num = 0; num < 7; num++)
			{
				if (!string.IsNullOrEmpty(array[num, 2]))
				{
					string str;
					// The first non-empty row gets a fragment without the leading w:ins opening,
					// and each later row gets the full element. With only bodyBox filled, that row
					// counts as first and count ends at 1.
					if (count != 0)
					{
						str = string.Concat(new string[]
						{
							"<w:ins id=\"",
							array[num, 2],
							"\"><w:r><w:t xml:space=\"preserve\">",
							array[num, 1],
							"</w:t></w:r></w:ins>"
						});
					}
					else
					{
						str = array[num, 2] + "\"><w:r><w:t xml:space=\"preserve\">" + array[num, 1] + "</w:t></w:r></w:ins>";
					}
					text += str;
					count++;
				}
			}
		}

		private void ResetEntries(object sender, EventArgs e)
		{
			this.firstInputBox.Text = string.Empty;
			this.footerBox.Text = string.Empty;
			this.bodyBox.Text = string.Empty;
			// isActive is set to true after clearing, before RefreshStatuses runs with the emptied
			// boxes.
			this.isActive = true;
			this.RefreshStatuses();
		}

		private bool RequiresSignature()
		{
			if (!Locked.LockedDownRevolutionary())
			{
				return true;
			}
			// A dealer matches if it is empty, or if dropping its last two characters leaves "FFL"
			// in any case. For example, "ffl07" becomes "ffl" and matches, while "FFL" alone
			// becomes "F" and does not.
			if (string.IsNullOrEmpty(this.currentRecord.Dealer) || (this.currentRecord.Dealer.Length >= 2 && StringsEx.EqualsIC(this.currentRecord.Dealer.Remove(this.currentRecord.Dealer.Length - 2), "FFL")))
			{
				GetNTN getNTN = new GetNTN(this.currentRecord.Dealer);
				try
				{
					DialogResult dialogResult = getNTN.ShowDialog();
					DateTime questionToken = this.currentRecord.question_token;
					// The record keeps any question_token it already has; DateTime.Now is used
					// only when it is still unset.
					this.currentRecord.question_token = questionToken == default(DateTime) ? DateTime.Now : this.currentRecord.question_token;
					this.currentRecord.SetTransferNumber(getNTN.ntn);
					// The record is saved whatever the dialog returned; only the entered number
					// decides the result below.
					bool flag = this.dataAccess.UpdateF4473(this.currentRecord);
					// The same empty-or-FFL rule is applied to the entered number. A match returns
					// false, and any other number falls through to return true.
					if (string.IsNullOrEmpty(getNTN.ntn) || (getNTN.ntn.Length >= 2 && StringsEx.EqualsIC(getNTN.ntn.Remove(getNTN.ntn.Length - 2), "FFL")))
					{
						return false;
					}
				}
				finally
				{
					// Runs on the early return as well, so the dialog is disposed on every path.
					if (getNTN != null)
					{
						getNTN.Dispose();
					}
				}
			}
			return true;
		}

		private bool CaptureSignatures()
		{
			DateTime now;
			// Without the signature app, a signature dated before today's midnight only raises an
			// alert and fails. For example, one made yesterday at 23:59 is earlier than today at
			// 00:00.
			if (!Locked.SignatureApp() && Locked.LockedDownRevolutionary())
			{
				DateTime currentSignature = this.currentRecord.CurrentSignature();
				now = DateTime.Now;
				if (currentSignature < now.Date)
				{
					this.alertCount += 1L;
					new TelvoLio.Alert(" @ ", this.alertCount, 0, 3000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
					return false;
				}
			}

			// Signature App
			if (Locked.SignatureApp() && Locked.LockedDownRevolutionary())
			{
				DateTime currentSignature = this.currentRecord.CurrentSignature();
				now = DateTime.Now;
				if (currentSignature < now.Date)
				{
					this.alertCount += 1L;
					new TelvoLio.Alert(" @ ", this.alertCount, 0, 3000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();

					// The buyer's initial signature is taken first; cancelling it returns false
					// before the seller step is reached.
					CaptureSignature captureSignature = new CaptureSignature(global::TelvoLio.Signing.SignatureType.Transferee_4473_Initial, this.currentRecord.user_id, false);
					try
					{
						DialogResult dialogResult = captureSignature.ShowDialog();
						if (!captureSignature.signatureCaptured)
						{
							this.alertCount += 1L;
							new TelvoLio.Alert("• Attestation Signature Box <strong>cancelled</strong> for C&R 0 %dealer# 16s %users_id<br />• Buyer capture <strong>cancelled by buyer</strong>", this.alertCount, 0, 6000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
							return false;
						}
						this.alertCount += 1L;
						new TelvoLio.Alert("• Attestation Signature Box <strong>captured successfully</strong> for ", this.alertCount, 0, 4000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
					}
					finally
					{
						CaptureSignature captureSignature2 = captureSignature;
						if (captureSignature2 != null)
						{
							((IDisposable)captureSignature2).Dispose();
						}
					}

					SellerSignature sellerSignature = this.currentRecord.GetSellerSignature();

					try
					{
						DialogResult sellerSignatureCaptureDialogResult = sellerSignature.ShowDialog();
						// A new transferor signature is captured only when the seller dialog
						// reports a different user_id than the record, or asks for recapture.
						if (sellerSignature.user_id != this.currentRecord.user_id || sellerSignature.recapture)
						{
							CaptureSignature captureSignatureSeller = new CaptureSignature(TelvoLio.Signing.SignatureType.Transferor_4473, this.currentRecord.user_id, false);
							try
							{
								DialogResult captureDialogResult = captureSignatureSeller.ShowDialog();
								if (!captureSignatureSeller.signatureCaptured)
								{
									this.alertCount += 1L;
									new TelvoLio.Alert("• Attestation Signature Box <strong>cancelled</strong> for C&R %dealer# 18s %users_id<br />• Seller capture <strong>cancelled by dealer</strong>", this.alertCount, 0, 6000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
									return false;
								}
								this.alertCount += 1L;
								new TelvoLio.Alert("• Attestation Signature Box <strong>captured successfully</strong> for ", this.alertCount, 0, 4000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
							}
							finally
							{
								if (captureSignatureSeller != null)
								{
									captureSignatureSeller.Dispose();
								}
							}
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

			// Reached when lockdown is off, when the signature is already from today, or after the
			// captures succeed.
			this.currentRecord = this.dataAccess.Read(this.currentRecord.user_id);

			this.currentRecord.LastUpdate = DateTime.Now;
			bool flag2 = this.dataAccess.UpdateF4473(this.currentRecord);

			return true;
		}

		/// <summary>
		/// The designer components are released only on an explicit Dispose call, and the base form
		/// always gets the call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
