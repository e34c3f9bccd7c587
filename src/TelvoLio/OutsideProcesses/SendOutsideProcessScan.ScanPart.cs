/*
 * When Return is pressed in the notes box, its converted text goes to ScanPart, which queries the
 * database and adds the returned rows to processTable if that barcode is not already there. A
 * message may follow on success or failure; the box is then cleared and refocused.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.OutsideProcesses
{
	public partial class SendOutsideProcessScan : OfficeForm
	{




		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			// If TryCreateAlert fails, no key is processed at all.
			if (!TryCreateAlert())
			{
				return;
			}
			if (e.KeyCode == Keys.Return)
			{
				if (ScanPart(Singleton045.Invoke(notesTextBox.Text)))
				{
					if (InstanceHolder073.Invoke())
					{
						MessageDisplayer.Invoke(SingletonHolder0493.Invoke(DefaultMessageKind.Invoke()));
					}
				}
				else if (InstanceHolder073.Invoke())
				{
					MessageDisplayer.Invoke(SingletonHolder0493.Invoke(ErrorMessageKind.Invoke()));
				}
				// The box is cleared after both success and failure so the next scan starts empty.
				notesTextBox.Text = string.Empty;
				notesTextBox.Focus();
				e.Handled = ConfigValues.GetValue(10888) != 0;
				e.SuppressKeyPress = ConfigValues.GetValue(10892) != 0;
			}
		}

		private bool ScanPart(string barcodeValue)
		{
			bool result = false;
			SqlDataAccess database = dataReader;
			string sPresetDispatchDesc = ResourceStrings.GetString(51917);
			int employeeID = ConfigValues.GetValue(10900);
			int operationID = ConfigValues.GetValue(10904);
			string sBarcodeValue = barcodeValue;
			DateTime dtmDispDate = scanDateInput.Value;
			DataTable b = database.FillPagedTable(sPresetDispatchDesc, employeeID, operationID, sBarcodeValue, SingletonHolder032.Invoke(ref dtmDispDate), ConfigValues.GetValue(10908) != 0);
			// The query must return at least a configured number of rows.
			if (b.Rows.Count >= ConfigValues.GetValue(10912))
			{
				// A match in processTable means the barcode is already listed, so nothing is added
				// and false is returned.
				if (processTable.Select(SingletonHolder0092.Invoke(ResourceStrings.GetString(49190), barcodeValue)).Length == 0)
				{
					PopulateScanRows(b);
					result = true;
				}
			}
			return result;
		}
	}
}
