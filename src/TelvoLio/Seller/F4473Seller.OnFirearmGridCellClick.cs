/*
 * Handles the seller's firearm grid and related form state. A click in column 10 flips a temporary
 * firearm's Selected flag and saves it through a disposable DataAccess. RefreshSerialNumber then
 * rebuilds serialBox, checkBox25 and the currentForm fields from the selected rows. Other helpers
 * set the form's firearm-kind flags from the type lists, preselect serials by type code, and
 * refresh controls when the wizard page changes.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio;
using TelvoLio.Models;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
	public partial class F4473Seller : OfficeForm
	{
		private void OnFirearmGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks (negative row index) are ignored, as is any click when the database
			// isn't loaded.
			if (e.RowIndex < 0)
			{
				return;
			}
			if (!IsDBLoaded())
			{
				return;
			}
			if (e.ColumnIndex == 10)
			{
				// The flag is flipped in memory first and then saved; the finally disposes dbr
				// even if the update throws.
				this.tempFirearms[(e.RowIndex)].Selected = !this.tempFirearms[(e.RowIndex)].Selected;
				DataAccess dbr = TelvoLioFFL.Get.DataProvider.DataAccess();
				try
				{
					dbr.UpdateTempFirearmSelected(this.tempFirearms[(e.RowIndex)].TempFirearmNumber, this.tempFirearms[(e.RowIndex)].Selected);
				}
				finally
				{
					if (dbr != null)
					{
						dbr.Dispose();
					}
				}
				this.RefreshSerialNumber();
			}
		}
		private void RefreshSerialNumber()
		{
			this.serialBox.Text = string.Empty;
			this.checkBox25.Checked = false;
			for (int i = 0; i < this.tempFirearms.Count; i++)
			{
				if (this.tempFirearms[(i)].Selected)
				{
					TextBoxX textBoxX = this.serialBox;
					string current = textBoxX.Text;
					int item = i + 1;
					// Each selected row appends its one-based position plus embedded string 1269,
					// so rows 0 and 2 give "1…" and then "3…".
					textBoxX.Text = current + item.ToString() + EmbeddedStringReader.ReadString(1269);
					this.checkBox25.Checked = true;
				}
			}
			if (!TelvoLioString.IsNullOrWhiteSpace(this.serialBox.Text))
			{
				F4473 f = this.currentForm;
				string text;
				// The last character is dropped; this branch runs only when the text is non-blank,
				// so it isn't empty.
				this.serialBox.Text = (text = this.serialBox.Text.Substring(0, this.serialBox.Text.Length - 1));
				f.ManufacturerTypeOther=(text);
				this.currentForm.AdditionalFirearmsListed = this.checkBox25.Checked;
				return;
			}
			this.currentForm.ManufacturerTypeOther=(null);
			this.currentForm.AdditionalFirearmsListed = this.checkBox25.Checked;
		}
		private void ApplyFirearmTypes()
		{
			if (this.tempFirearms == null)
			{
				return;
			}
			// Resetting first clears stale flags, and several flags can end up true. First throws
			// if a type ID has no match.
			this.currentForm.IsHandgun = false;
			this.currentForm.IsLongGun = false;
			this.currentForm.IsOtherFirearm = false;
			foreach (TempFirearm_Model f in this.tempFirearms)
			{
				string code = this.firearmTypes.Where(m => m.ID == f.ATFFirearmTypeID).Select(m => m.FirearmType).First<string>();
				if (code == EmbeddedStringReader.ReadString(21411))
				{
					this.currentForm.IsHandgun = true;
				}
				else if (code == EmbeddedStringReader.ReadString(21414))
				{
					this.currentForm.IsLongGun = true;
				}
				else if (code == EmbeddedStringReader.ReadString(21417))
				{
					this.currentForm.IsOtherFirearm = true;
				}
			}
		}
		private void CheckAvailableSerial(AvailableSN_Model serial)
		{
			IEnumerable<ATFFirearmType_Model> source = from m in this.firearmTypes
			where m.ID == serial.ATFFirearmTypeID
			select m;
			// Code 0 deselects, 3 selects, and any other value leaves Selected unchanged.
			int num = source.Select(m => System.Convert.ToInt32(m.Code)).First<int>();
			if (num == 0)
			{
				serial.Selected=(false);
				return;
			}
			if (num != 3)
			{
				return;
			}
			serial.Selected=(true);
		}
		private void OnWizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
		{
			this.PopulateControls();
		}
		private void OnWizardPageChanged(object sender, WizardCancelPageChangeEventArgs e)
		{
			this.firearmGrid.Columns[EmbeddedStringReader.ReadString(145027)].Visible = IsDBLoaded();
			this.LoadSellerDetails();
			this.notesBox.Text = string.Empty;
		}
	}
}
