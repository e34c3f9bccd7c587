/*
 * Handles the submit action of a manual 4473 entry screen. The form is validated, a session guard
 * runs, and submission stops with a desktop alert when OfflineMode.Invoke returns false. Otherwise
 * an F4473 record is built from the input controls. A query built from the item table's rows is
 * run, and its result is passed with the record to a sales invoice shown as a dialog, whose
 * outcome flags choose the alert. The shared fields alertCounter, dbConnection, recordId and
 * itemTable tie the submit path to button state and disposal.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;
using TelvoLio.QBDispose;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
	public partial class Manual4473 : UserControl
	{
		private void OnSubmitClick(object sender, EventArgs e)
		{
			// A failed validation returns before the session guard or any database work runs.
			if (!ValidateForm())
			{
				return;
			}
			SessionGuard.Invoke(ActiveUser.Invoke());
			// When OfflineMode.Invoke returns false, only an alert is raised, and no record, query
			// or invoice is created.
			if (!OfflineMode.Invoke())
			{
				// alertCounter is raised before each alert and passed to AlertFactory with it.
				alertCounter += ConstantResolver.ReadInt32(44064);
				AlertDisplay.Run(AlertFactory.Invoke(ReceiptTextFormatter.Invoke(DefaultValues.GetString(52920), DefaultValues.GetString(52939), DefaultValues.GetString(53016), CompanyInfo.Invoke()), alertCounter, ConstantResolver.ReadInt32(44068), ConstantResolver.ReadInt32(44072), (eDesktopAlertColor)ConstantResolver.ReadInt32(44076), (eAlertPosition)ConstantResolver.ReadInt32(44080)));
				return;
			}
			F4473 form4473 = BuildRecord();
			string text = string.Empty;
			int num = ConstantResolver.ReadInt32(44084);
			// The loop joins one column's value from the rows of itemTable into text. Row zero
			// starts the string, and each later row is appended through DuneHatch with a separator
			// from InstanceHolder1023.
			while (num < RowCounter.Run(TableRowsAccessor.Run(itemTable)))
			{
				if (num == 0)
				{
					text = CellValueConverter.Run(RowValueGetter.Run(RowIndexer.Run(TableRowsAccessor.Run(itemTable), num), DefaultValues.GetString(40493)));
				}
				else
				{
					text = DuneHatch.Invoke(text, InstanceHolder1023.Invoke(DefaultValues.GetString(14484), CellValueConverter.Run(RowValueGetter.Run(RowIndexer.Run(TableRowsAccessor.Run(itemTable), num), DefaultValues.GetString(40493)))));
				}
				num += ConstantResolver.ReadInt32(44088);
			}
			// If itemTable has no rows, text stays empty when it is placed into the query string.
			QBSalesInvoice qBSalesInvoice = SalesInvoiceFactory.Invoke(QueryExecutor.Run(dbConnection, InstanceHolder1023.Invoke(DefaultValues.GetString(76201), text), ConstantResolver.ReadInt32(44092), ConstantResolver.ReadInt32(44096), "", "", "", ConstantResolver.ReadInt32(44100) != 0), form4473, InvoiceOptions.Invoke());
			try
			{
				// genInvoice and qbSuccess are read only after the dialog returns, so they reflect
				// what happened inside it.
				DialogPresenter.Run(qBSalesInvoice);
				if (qBSalesInvoice.genInvoice)
				{
					if (qBSalesInvoice.qbSuccess)
					{
						string message = AlertMessageFormatter.Invoke(DefaultValues.GetString(53960), ControlValueReader.Run(qBSalesInvoice.comboBoxCustomer), CompanyInfo.Invoke());
						alertCounter += ConstantResolver.ReadInt32(44104);
						AlertDisplay.Run(AlertFactory.Invoke(message, alertCounter, ConstantResolver.ReadInt32(44108), ConstantResolver.ReadInt32(44112), (eDesktopAlertColor)ConstantResolver.ReadInt32(44116), (eAlertPosition)ConstantResolver.ReadInt32(44120)));
						// Only the success branch writes against recordId and refreshes the print
						// buttons.
						InstanceHolder1244.Run(dbConnection, DefaultValues.GetString(53386), ConstantResolver.ReadInt32(44124), recordId, "", "", "");
						UpdateButtonState();
					}
					else
					{
						string message2 = AlertMessageFormatter.Invoke(DefaultValues.GetString(54124), ControlValueReader.Run(qBSalesInvoice.comboBoxCustomer), CompanyInfo.Invoke());
						alertCounter += ConstantResolver.ReadInt32(44128);
						AlertDisplay.Run(AlertFactory.Invoke(message2, alertCounter, ConstantResolver.ReadInt32(44132), ConstantResolver.ReadInt32(44136), (eDesktopAlertColor)ConstantResolver.ReadInt32(44140), (eAlertPosition)ConstantResolver.ReadInt32(44144)));
					}
				}
				else
				{
					string messageText = AlertMessageFormatter.Invoke(DefaultValues.GetString(54316), ControlValueReader.Run(qBSalesInvoice.comboBoxCustomer), CompanyInfo.Invoke());
					alertCounter += ConstantResolver.ReadInt32(44148);
					AlertDisplay.Run(AlertFactory.Invoke(messageText, alertCounter, ConstantResolver.ReadInt32(44152), ConstantResolver.ReadInt32(44156), (eDesktopAlertColor)ConstantResolver.ReadInt32(44160), (eAlertPosition)ConstantResolver.ReadInt32(44164)));
				}
			}
			finally
			{
				// The finally block closes the invoice even when the dialog or an alert throws.
				if (qBSalesInvoice != null)
				{
					ConnectionCloser.Run(qBSalesInvoice);
				}
			}
		}

		/// <summary>
		/// Creates a new F4473 and copies each input control's current value into it through its
		/// own setter.
		/// </summary>
		private F4473 BuildRecord()
		{
			F4473 form4473 = ResourceToken06.Invoke();
			Holder045.Run(form4473, ControlValueReader.Run(amountBox));
			InstanceHolder0893.Run(form4473, ControlValueReader.Run(licenseNumberTextBox));
			SingletonHolder034.Run(form4473, ControlValueReader.Run(lastNameBox));
			InstanceHolder0313.Run(form4473, ControlValueReader.Run(birthStateComboBox));
			// An empty last name leaves the first name alone. Otherwise both names are combined
			// through a format string.
			SingletonHolder078.Run(form4473, EmptyChecker.Invoke(ControlValueReader.Run(lastNameTextBox)) ? ControlValueReader.Run(firstNameTextBox) : AlertMessageFormatter.Invoke(DefaultValues.GetString(29438), ControlValueReader.Run(firstNameTextBox), ControlValueReader.Run(lastNameTextBox)));
			InstanceHolder0343.Run(form4473, ControlValueReader.Run(comboBoxCategory));
			Holder029.Run(form4473, ControlValueReader.Run(comboBoxCategory2));
			InstanceHolder1302.Run(form4473, ControlValueReader.Run(cityBox));
			return form4473;
		}

		/// <summary>
		/// Does nothing unless InstanceHolder0082.Invoke returns true and itemTable exists. The
		/// enabled state of both print buttons then depends on the row count against a threshold
		/// and on what InstanceHolder0814 returns for recordId.
		/// </summary>
		private void UpdateButtonState()
		{
			if (InstanceHolder0082.Invoke() && itemTable != null)
			{
				if (RowCounter.Run(TableRowsAccessor.Run(itemTable)) > ConstantResolver.ReadInt32(44168))
				{
					if (!InstanceHolder0814.Run(dbConnection, recordId))
					{
						ButtonEnabler.Run(buttonPrint, ConstantResolver.ReadInt32(44172) != 0);
						ButtonEnabler.Run(printButton, ConstantResolver.ReadInt32(44176) != 0);
					}
					else
					{
						ButtonEnabler.Run(buttonPrint, ConstantResolver.ReadInt32(44180) != 0);
						ButtonEnabler.Run(printButton, ConstantResolver.ReadInt32(44184) != 0);
					}
				}
				else
				{
					ButtonEnabler.Run(buttonPrint, ConstantResolver.ReadInt32(44188) != 0);
					ButtonEnabler.Run(printButton, ConstantResolver.ReadInt32(44192) != 0);
				}
			}
		}

		/// <summary>
		/// The record cleanup and closing happen only when disposing and components is not null.
		/// base.Dispose runs in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// InstanceHolder0863 is skipped when recordId equals the compared constant.
				if (recordId != ConstantResolver.ReadInt32(44196))
				{
					InstanceHolder0863.Run(dbConnection, recordId);
				}
				ConnectionCloser.Run(components);
			}
			base.Dispose(disposing);
		}
	}
}
