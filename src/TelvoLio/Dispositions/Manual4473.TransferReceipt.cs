/*
 * Fetches transfer-receipt rows from the control's dbConnection through QueryExecutor, either by
 * search text or by record id. PrintTransferReceipt then reads an invoice, a shipping amount and a
 * transfer fee from a TransferReciept form and passes them, with the rows and the control's own
 * dataTable, to printerSettings.Export. Each of the four CheckedChanged handlers rebuilds the
 * layout for one radio button. It calls ResetForm, stores a new currentPage string, then relabels,
 * moves, resizes and enables or disables the same shared labels, boxes and dropdowns. Only the
 * handler whose radio became checked does any work.
 */
using App.Payments.Receipts;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
	public partial class Manual4473 : UserControl
	{
	    /// <summary>
	    /// The search text goes in QueryExecutor's fifth argument, and the two integer slots before
	    /// it hold constants. The result goes straight to PrintTransferReceipt.
	    /// </summary>
	    private void LoadTransferReceipt(string searchText)
		{
			string text = DefaultValues.GetString(101938);
			DataTable dataTable = QueryExecutor.Invoke(this.dbConnection, text, ConstantResolver.ReadInt32(43532), ConstantResolver.ReadInt32(43536), searchText, "", "", ConstantResolver.ReadInt32(43540) != 0);
			this.PrintTransferReceipt(dataTable);
		}

		/// <summary>
		/// The record id fills the integer slot that holds a constant in the search overload, and
		/// the search-text slot stays empty. The same print path then runs on whatever rows this
		/// query returns.
		/// </summary>
		private void LoadTransferReceipt(int recordId)
		{
			string text = DefaultValues.GetString(102065);
			DataTable dataTable = QueryExecutor.Invoke(this.dbConnection, text, recordId, ConstantResolver.ReadInt32(43544), "", "", "", ConstantResolver.ReadInt32(43548) != 0);
			this.PrintTransferReceipt(dataTable);
		}

		/// <summary>
		/// The rows in t are exported together with this.dataTable, not in place of it.
		/// </summary>
		private void PrintTransferReceipt(DataTable t)
		{
			string invoice = string.Empty;
			// If the try block throws, Export is never reached, so these starting values are never
			// exported. On every normal path the try block overwrites them.
			double shipping = ConstantResolver.ReadDouble(43552);
			double transferFee = ConstantResolver.ReadDouble(43560);
			// Holder015.Get supplies the TransferReciept instance. The finally block passes it to
			// ConnectionCloser even when reading its text boxes throws.
			TransferReciept transferReciept = Holder015.Get();
			try
			{
				// The text boxes are read only after DialogPresenter.Invoke returns, so the values
				// are whatever the form holds at that point.
				DialogPresenter.Invoke(transferReciept);
				invoice = ControlValueReader.Invoke(transferReciept.textBoxXInvoice);
				// An empty shipping box takes a constant default instead of being converted.
				if (EmptyChecker.Get(ControlValueReader.Invoke(transferReciept.textBoxXShipping)))
				{
					shipping = ConstantResolver.ReadDouble(43568);
				}
				else
				{
					// Otherwise ConditionalSelector receives the box text, a constant, and the
					// result of InstanceHolder055 minus another constant. InstanceHolder0314 turns
					// what it returns into the shipping double.
					shipping = InstanceHolder0314.Get(ConditionalSelector.Invoke(ControlValueReader.Invoke(transferReciept.textBoxXShipping), ConstantResolver.ReadInt32(43576), InstanceHolder055.Invoke(ControlValueReader.Invoke(transferReciept.textBoxXShipping)) - ConstantResolver.ReadInt32(43580)));
				}
				// The transfer fee follows the same pattern as shipping, with its own constants,
				// written as one conditional expression: an empty box gives the constant default.
				transferFee = (!EmptyChecker.Get(ControlValueReader.Invoke(transferReciept.textBoxXTransferFee)) ? InstanceHolder0314.Get(ConditionalSelector.Invoke(ControlValueReader.Invoke(transferReciept.textBoxXTransferFee), ConstantResolver.ReadInt32(43592), InstanceHolder055.Invoke(ControlValueReader.Invoke(transferReciept.textBoxXTransferFee)) - ConstantResolver.ReadInt32(43596))) : ConstantResolver.ReadDouble(43584));
			}
			finally
			{
				if (transferReciept != null)
				{
					ConnectionCloser.Invoke(transferReciept);
				}
			}
			// Export runs only after the finally block and only if nothing in the try threw. An
			// exception skips it and propagates to the caller.
			this.printerSettings.Export(this.dataTable, t, invoice, shipping, transferFee);
		}

		/// <summary>
		/// Like the noRadio handler, this one relabels and moves cityLabel and resizes amountBox.
		/// The tertiary and alien handlers only switch those controls on or off.
		/// </summary>
		private void OnRadioPrimaryCheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on the radio that loses its check, so this guard keeps the
			// layout work to the newly selected radio.
			if (Holder034.Invoke(this.radioPrimary))
			{
				// ResetForm runs before every layout change, so the settings below override
				// whatever it restores.
				this.ResetForm(ConstantResolver.ReadInt32(43600) != 0);
				// currentPage records which option is active, and each handler stores a different
				// string.
				this.currentPage = DefaultValues.GetString(101265);
				TextSetter.Invoke(this.nameLabel, DefaultValues.GetString(56838));
				InstanceHolder0882.Invoke(this.nameLabel, new Point(ConstantResolver.ReadInt32(43604), ConstantResolver.ReadInt32(43608)));
				TextSetter.Invoke(this.cityLabel, DefaultValues.GetString(56920));
				ControlEnabler.Invoke(this.cityLabel, ConstantResolver.ReadInt32(43612) != 0);
				InstanceHolder0882.Invoke(this.cityLabel, new Point(ConstantResolver.ReadInt32(43616), ConstantResolver.ReadInt32(43620)));
				InstanceHolder1102.Invoke(this.lastNameBox, new Size(ConstantResolver.ReadInt32(43624), ConstantResolver.ReadInt32(43628)));
				InstanceHolder0234.Invoke(this.lastNameBox, ConstantResolver.ReadInt32(43632));
				InstanceHolder1102.Invoke(this.amountBox, new Size(ConstantResolver.ReadInt32(43636), ConstantResolver.ReadInt32(43640)));
				InstanceHolder0234.Invoke(this.amountBox, ConstantResolver.ReadInt32(43644));
				ControlEnabler.Invoke(this.amountBox, ConstantResolver.ReadInt32(43648) != 0);
				ControlEnabler.Invoke(this.addressLabel, ConstantResolver.ReadInt32(43652) != 0);
				ControlEnabler.Invoke(this.licenseLabel, ConstantResolver.ReadInt32(43656) != 0);
				ControlEnabler.Invoke(this.birthStateComboBox, ConstantResolver.ReadInt32(43660) != 0);
				ControlEnabler.Invoke(this.licenseNumberTextBox, ConstantResolver.ReadInt32(43664) != 0);
				ControlEnabler.Invoke(this.dropdownTwo, ConstantResolver.ReadInt32(43668) != 0);
				ControlEnabler.Invoke(this.promptLabelFive, ConstantResolver.ReadInt32(43672) != 0);
				// Holder131 is applied to birthDateInput and then to lastNameBox; the returned
				// flag is not used afterwards.
				Holder131.Invoke(this.birthDateInput);
				bool flag = Holder131.Invoke(this.lastNameBox);
			}
		}

		/// <summary>
		/// Follows the same steps as radioPrimary with its own strings and constants. Here the
		/// address, license, birth-state and license-number controls are toggled before the labels
		/// change rather than after.
		/// </summary>
		private void OnNoRadioCheckedChanged(object sender, EventArgs e)
		{
			if (Holder034.Invoke(this.noRadio))
			{
				this.ResetForm(ConstantResolver.ReadInt32(43676) != 0);
				this.currentPage = DefaultValues.GetString(101412);
				ControlEnabler.Invoke(this.addressLabel, ConstantResolver.ReadInt32(43680) != 0);
				ControlEnabler.Invoke(this.licenseLabel, ConstantResolver.ReadInt32(43684) != 0);
				ControlEnabler.Invoke(this.birthStateComboBox, ConstantResolver.ReadInt32(43688) != 0);
				ControlEnabler.Invoke(this.licenseNumberTextBox, ConstantResolver.ReadInt32(43692) != 0);
				TextSetter.Invoke(this.nameLabel, DefaultValues.GetString(102375));
				InstanceHolder0882.Invoke(this.nameLabel, new Point(ConstantResolver.ReadInt32(43696), ConstantResolver.ReadInt32(43700)));
				TextSetter.Invoke(this.cityLabel, DefaultValues.GetString(102418));
				InstanceHolder0882.Invoke(this.cityLabel, new Point(ConstantResolver.ReadInt32(43704), ConstantResolver.ReadInt32(43708)));
				ControlEnabler.Invoke(this.cityLabel, ConstantResolver.ReadInt32(43712) != 0);
				InstanceHolder1102.Invoke(this.lastNameBox, new Size(ConstantResolver.ReadInt32(43716), ConstantResolver.ReadInt32(43720)));
				InstanceHolder0234.Invoke(this.lastNameBox, ConstantResolver.ReadInt32(43724));
				InstanceHolder1102.Invoke(this.amountBox, new Size(ConstantResolver.ReadInt32(43728), ConstantResolver.ReadInt32(43732)));
				InstanceHolder0234.Invoke(this.amountBox, ConstantResolver.ReadInt32(43736));
				ControlEnabler.Invoke(this.amountBox, ConstantResolver.ReadInt32(43740) != 0);
				ControlEnabler.Invoke(this.dropdownTwo, ConstantResolver.ReadInt32(43744) != 0);
				ControlEnabler.Invoke(this.promptLabelFive, ConstantResolver.ReadInt32(43748) != 0);
				Holder131.Invoke(this.birthDateInput);
				Holder131.Invoke(this.lastNameBox);
			}
		}

		/// <summary>
		/// cityLabel is only enabled or disabled here and keeps its current text and position.
		/// amountBox is toggled without being resized.
		/// </summary>
		private void OnRadioTertiaryCheckedChanged(object sender, EventArgs e)
		{
			if (Holder034.Invoke(this.radioTertiary))
			{
				this.ResetForm(ConstantResolver.ReadInt32(43752) != 0);
				this.currentPage = DefaultValues.GetString(101258);
				ControlEnabler.Invoke(this.addressLabel, ConstantResolver.ReadInt32(43756) != 0);
				ControlEnabler.Invoke(this.cityLabel, ConstantResolver.ReadInt32(43760) != 0);
				ControlEnabler.Invoke(this.licenseLabel, ConstantResolver.ReadInt32(43764) != 0);
				ControlEnabler.Invoke(this.birthStateComboBox, ConstantResolver.ReadInt32(43768) != 0);
				ControlEnabler.Invoke(this.amountBox, ConstantResolver.ReadInt32(43772) != 0);
				ControlEnabler.Invoke(this.licenseNumberTextBox, ConstantResolver.ReadInt32(43776) != 0);
				TextSetter.Invoke(this.nameLabel, DefaultValues.GetString(102451));
				InstanceHolder0882.Invoke(this.nameLabel, new Point(ConstantResolver.ReadInt32(43780), ConstantResolver.ReadInt32(43784)));
				InstanceHolder1102.Invoke(this.lastNameBox, new Size(ConstantResolver.ReadInt32(43788), ConstantResolver.ReadInt32(43792)));
				InstanceHolder0234.Invoke(this.lastNameBox, ConstantResolver.ReadInt32(43796));
				ControlEnabler.Invoke(this.dropdownTwo, ConstantResolver.ReadInt32(43800) != 0);
				ControlEnabler.Invoke(this.promptLabelFive, ConstantResolver.ReadInt32(43804) != 0);
				bool flag = Holder131.Invoke(this.birthDateInput);
				bool flag2 = Holder131.Invoke(this.lastNameBox);
			}
		}

		/// <summary>
		/// Follows the tertiary handler step for step, differing only in its page string, label
		/// text and constants.
		/// </summary>
		private void OnAlienRadioCheckedChanged(object sender, EventArgs e)
		{
			if (Holder034.Invoke(this.alienRadio))
			{
				this.ResetForm(ConstantResolver.ReadInt32(43808) != 0);
				this.currentPage = DefaultValues.GetString(19333);
				ControlEnabler.Invoke(this.addressLabel, ConstantResolver.ReadInt32(43812) != 0);
				ControlEnabler.Invoke(this.cityLabel, ConstantResolver.ReadInt32(43816) != 0);
				ControlEnabler.Invoke(this.licenseLabel, ConstantResolver.ReadInt32(43820) != 0);
				ControlEnabler.Invoke(this.birthStateComboBox, ConstantResolver.ReadInt32(43824) != 0);
				ControlEnabler.Invoke(this.amountBox, ConstantResolver.ReadInt32(43828) != 0);
				ControlEnabler.Invoke(this.licenseNumberTextBox, ConstantResolver.ReadInt32(43832) != 0);
				TextSetter.Invoke(this.nameLabel, DefaultValues.GetString(102498));
				InstanceHolder0882.Invoke(this.nameLabel, new Point(ConstantResolver.ReadInt32(43836), ConstantResolver.ReadInt32(43840)));
				InstanceHolder1102.Invoke(this.lastNameBox, new Size(ConstantResolver.ReadInt32(43844), ConstantResolver.ReadInt32(43848)));
				InstanceHolder0234.Invoke(this.lastNameBox, ConstantResolver.ReadInt32(43852));
				ControlEnabler.Invoke(this.dropdownTwo, ConstantResolver.ReadInt32(43856) != 0);
				ControlEnabler.Invoke(this.promptLabelFive, ConstantResolver.ReadInt32(43860) != 0);
				bool flag = Holder131.Invoke(this.birthDateInput);
				Holder131.Invoke(this.lastNameBox);
			}
		}
	}
}
