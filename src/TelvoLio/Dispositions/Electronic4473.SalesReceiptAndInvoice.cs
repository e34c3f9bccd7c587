/*
 * Two click handlers on the Electronic4473 control send the firearms held in TempFirearms to a
 * QuickBooks sales receipt or sales invoice. Each one checks the session and stops with a warning
 * alert when OfflineMode returns false. Otherwise it joins the firearm invoice ids into one
 * string, loads invoice rows for them through SalesDataQuery, and shows a modal dialog built on
 * those rows. Flags on the closed dialog then choose between two outcomes. Success writes a
 * ContactLog entry and updates the ResultsGrid row at customerId and the two buttons; any other
 * result raises a failure alert. Both handlers add to the shared runningTotal field before every
 * alert.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Layout;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.NFA;
using TelvoLio.QBDispose;
using TelvoLio.QuickBooks;
using TelvoLio.Utility;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using AlertFactory = global::App.Payments.Receipts.AlertFactory;

namespace TelvoLio.Dispositions
{
	public partial class Electronic4473 : UserControl
	{
		/// <summary>
		/// Handles the sales receipt click; its results reach the user only through desktop alerts
		/// and changes to the grid and buttons.
		/// </summary>
		private void OnSalesReceiptClick(object sender, EventArgs e)
		{
			// The session check runs first on every click, before the connection test.
			SessionGuard.Invoke(ActiveUser.Invoke());
			// When OfflineMode returns false, the handler shows the "QuickBooks Not Connected"
			// warning and returns, so no query or dialog runs.
			if (!OfflineMode.Invoke())
			{
				// runningTotal is updated before it is passed to AlertFactory, so each alert
				// receives the new total, which the invoice handler shares.
				runningTotal += ConstantResolver.Resolve(17956);
				AlertDisplay.Run(AlertFactory.Invoke(ReceiptTextFormatter.Invoke("consoleMessages.QuickBooks Not Connected", "header.Warning", "Error", CompanyInfo.Invoke()), runningTotal, ConstantResolver.Resolve(17960), ConstantResolver.Resolve(17964), (eDesktopAlertColor)ConstantResolver.Resolve(17968), (eAlertPosition)ConstantResolver.Resolve(17972)));
				return;
			}
			string empty = string.Empty;
			// num only marks the first item, so the separator goes between ids and never before
			// the first one.
			int num = 0;
			// Joins firearm invoice ids into a comma-separated list, e.g. ids 3, 7 and 12 give "3, 7,
			// 12". An empty TempFirearms leaves the list as an empty string.
			foreach (TempFirearm_Model item in TempFirearms)
			{
				if (num == 0)
				{
					int rowIndx = FirearmInvoiceIdExtractor.Run(item);
					empty = rowIndx.ToString();
				}
				else
				{
					string obj = empty;
					string separator = ", ";
					int rowIndx = FirearmInvoiceIdExtractor.Run(item);
					empty = obj + separator + rowIndx.ToString();
				}
				num++;
			}
			// Declared outside the using block so the table stays in scope after the DataAccess
			// instance is disposed.
			DataTable invoiceData2;
			using (DataAccess dataAccess = new DataAccess())
			{
				// The query is given the joined invoice id list, so its rows follow whatever
				// TempFirearms held at click time.
				invoiceData2 = SalesDataQuery.Run(dataAccess, "dispoData/qbServices/getQBInvoiceData", ConstantResolver.Resolve(17984), ConstantResolver.Resolve(17988), empty, "", "", ConstantResolver.Resolve(17992) != 0);
			}
			// The dialog receives the queried rows and form4473; the outcome is read back from its
			// public fields after it closes.
			QBSalesReceipt qBSalesReceipt = new QBSalesReceipt(invoiceData2, form4473);
			// The try/finally disposes the dialog on every exit, including an exception from the
			// dialog or from the success steps.
			try
			{
				// ShowDialog blocks until the dialog closes, so genSaleReceipt and qbSuccess are
				// read only after the user has finished.
				qBSalesReceipt.ShowDialog();
				// qbSuccess is consulted only when genSaleReceipt is true; otherwise the else
				// branch below reports failure.
				if (qBSalesReceipt.genSaleReceipt)
				{
					if (qBSalesReceipt.qbSuccess)
					{
						string step = AlertMessageFormatter.Invoke("consoleMessages.DispoItem", qBSalesReceipt.comboBoxExCustomer.Text, CompanyInfo.Invoke());
						runningTotal += ConstantResolver.Resolve(17996);
						AlertDisplay.Run(AlertFactory.Invoke(step, runningTotal, ConstantResolver.Resolve(18000), ConstantResolver.Resolve(18004), (eDesktopAlertColor)ConstantResolver.Resolve(18008), (eAlertPosition)ConstantResolver.Resolve(18012)));
						using (DataAccess dataAccess = new DataAccess())
						{
							// Logs a ContactLog entry using a value from the customerId row of
							// ResultsGrid, so customerId must index an existing row here and in
							// the lines below.
							SalesRecordWriter.Run(dataAccess, "ContactLog", ConstantResolver.Resolve(18016) != 0, ConstantResolver.Resolve(18020), DialogInfoFactory.Invoke(ResultsGrid.Rows[customerId].Cells[ConstantResolver.Resolve(18024)].Value), "", "");
						}
						// The grid row and both buttons change only on success; the failure
						// branches leave them as they were.
						ResultsGrid.Rows[customerId].Cells[DefaultValues.Get(48169)].Value = ConstantResolver.Resolve(18028);
						ResultsGrid.Refresh();
						cancelButton.Enabled = ConstantResolver.Resolve(18032) != 0;
						submitButton.Enabled = ConstantResolver.Resolve(18036) != 0;
					}
					else
					{
						// A generated receipt without qbSuccess raises the same "DispoItemNot"
						// message as the branch where no receipt was generated, each with its own
						// alert settings.
						string step = AlertMessageFormatter.Invoke("consoleMessages.DispoItemNot", qBSalesReceipt.comboBoxExCustomer.Text, CompanyInfo.Invoke());
						runningTotal += ConstantResolver.Resolve(18040);
						AlertDisplay.Run(AlertFactory.Invoke(step, runningTotal, ConstantResolver.Resolve(18044), ConstantResolver.Resolve(18048), (eDesktopAlertColor)ConstantResolver.Resolve(18052), (eAlertPosition)ConstantResolver.Resolve(18056)));
					}
				}
				else
				{
					string step = AlertMessageFormatter.Invoke("consoleMessages.DispoItemNot", qBSalesReceipt.comboBoxExCustomer.Text, CompanyInfo.Invoke());
					runningTotal += ConstantResolver.Resolve(18060);
					AlertDisplay.Run(AlertFactory.Invoke(step, runningTotal, ConstantResolver.Resolve(18064), ConstantResolver.Resolve(18068), (eDesktopAlertColor)ConstantResolver.Resolve(18072), (eAlertPosition)ConstantResolver.Resolve(18076)));
				}
			}
			finally
			{
				((IDisposable)qBSalesReceipt)?.Dispose();
			}
		}

		/// <summary>
		/// Follows the same steps as the receipt handler, but it opens QBSalesInvoice and reads
		/// genInvoice and comboBoxCustomer.
		/// </summary>
		private void OnSalesInvoiceClick(object sender, EventArgs e)
		{
			SessionGuard.Invoke(ActiveUser.Invoke());
			if (!OfflineMode.Invoke())
			{
				runningTotal += ConstantResolver.Resolve(18080);
				AlertDisplay.Run(AlertFactory.Invoke(ReceiptTextFormatter.Invoke("consoleMessages.QuickBooks Not Connected", "header.Warning", "Error", CompanyInfo.Invoke()), runningTotal, ConstantResolver.Resolve(18084), ConstantResolver.Resolve(18088), (eDesktopAlertColor)ConstantResolver.Resolve(18092), (eAlertPosition)ConstantResolver.Resolve(18096)));
				return;
			}
			// The ids are joined as in the receipt handler: one id such as 5 gives "5", and an
			// empty TempFirearms passes an empty string to the query.
			string empty = string.Empty;
			int num = 0;
			foreach (TempFirearm_Model item in TempFirearms)
			{
				if (num == 0)
				{
					// As in the receipt handler, the list is built from FirearmInvoiceIdExtractor
					// values, not row indexes.
					int firearmId = FirearmInvoiceIdExtractor.Run(item);
					empty = firearmId.ToString();
				}
				else
				{
					string obj = empty;
					string separator = ", ";
					int firearmId = FirearmInvoiceIdExtractor.Run(item);
					empty = obj + separator + firearmId.ToString();
				}
				num++;
			}
			DataTable invoiceData2;
			using (DataAccess dataAccess = new DataAccess())
			{
				invoiceData2 = SalesDataQuery.Run(dataAccess, "dispoData/qbServices/getQBInvoiceData", ConstantResolver.Resolve(18108), ConstantResolver.Resolve(18112), empty, "", "", ConstantResolver.Resolve(18116) != 0);
			}
			// Unlike the receipt dialog, the invoice dialog also receives the result of
			// InvoiceOptions.Invoke().
			QBSalesInvoice qBSalesInvoice = new QBSalesInvoice(invoiceData2, form4473, InvoiceOptions.Invoke());
			try
			{
				qBSalesInvoice.ShowDialog();
				if (qBSalesInvoice.genInvoice)
				{
					if (qBSalesInvoice.qbSuccess)
					{
						string step = AlertMessageFormatter.Invoke("consoleMessages.DispoItem", qBSalesInvoice.comboBoxCustomer.Text, CompanyInfo.Invoke());
						runningTotal += ConstantResolver.Resolve(18120);
						AlertDisplay.Run(AlertFactory.Invoke(step, runningTotal, ConstantResolver.Resolve(18124), ConstantResolver.Resolve(18128), (eDesktopAlertColor)ConstantResolver.Resolve(18132), (eAlertPosition)ConstantResolver.Resolve(18136)));
						using (DataAccess dataAccess = new DataAccess())
						{
							SalesRecordWriter.Run(dataAccess, "ContactLog", ConstantResolver.Resolve(18140) != 0, ConstantResolver.Resolve(18144), DialogInfoFactory.Invoke(ResultsGrid.Rows[customerId].Cells[ConstantResolver.Resolve(18148)].Value), "", "");
						}
						// This handler stores a bool in the status cell by comparing the resolved
						// constant to zero, where the receipt handler stores the resolved value
						// itself.
						ResultsGrid.Rows[customerId].Cells[DefaultValues.Get(48169)].Value = ConstantResolver.Resolve(18152) != 0;
						ResultsGrid.Refresh();
						cancelButton.Enabled = ConstantResolver.Resolve(18156) != 0;
						submitButton.Enabled = ConstantResolver.Resolve(18160) != 0;
						// Returning inside try still runs the finally block, so the dialog is
						// disposed on the success path too.
						return;
					}
					// Reached only when genInvoice is true but qbSuccess is false.
					string failStep = AlertMessageFormatter.Invoke("consoleMessages.DispoItemNot", qBSalesInvoice.comboBoxCustomer.Text, CompanyInfo.Invoke());
					runningTotal += ConstantResolver.Resolve(18164);
					AlertDisplay.Run(AlertFactory.Invoke(failStep, runningTotal, ConstantResolver.Resolve(18168), ConstantResolver.Resolve(18172), (eDesktopAlertColor)ConstantResolver.Resolve(18176), (eAlertPosition)ConstantResolver.Resolve(18180)));
				}
				else
				{
					// No invoice was generated; the message key matches the failure branch above,
					// with separate alert settings.
					string step = AlertMessageFormatter.Invoke("consoleMessages.DispoItemNot", qBSalesInvoice.comboBoxCustomer.Text, CompanyInfo.Invoke());
					runningTotal += ConstantResolver.Resolve(18184);
					AlertDisplay.Run(AlertFactory.Invoke(step, runningTotal, ConstantResolver.Resolve(18188), ConstantResolver.Resolve(18192), (eDesktopAlertColor)ConstantResolver.Resolve(18196), (eAlertPosition)ConstantResolver.Resolve(18200)));
				}
			}
			finally
			{
				((IDisposable)qBSalesInvoice)?.Dispose();
			}
		}
	}
}
