/*
 * Imports serial numbers from a spreadsheet picked in a file dialog into the form's SerialNumberDT
 * table. ImportSerialNumbers_Click fills a one-column staging table through GetExcelData. It then
 * copies each staged value that is not already in SerialNumberDT and for which
 * ClsInventory.GetAcquire returns 0. Rejected values raise a red toast. The shared serialCounter
 * sets where each value is inserted and is shown in countBox at the end.
 */
using DevComponents.DotNetBar;
using TelvoLio.NFA;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
	public partial class AddSequential : OfficeForm
	{
		private void ImportSerialNumbers_Click(object sender, EventArgs e)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add(new DataColumn("Serial_Number_Displayed", typeof(string)));
			string empty = string.Empty;
			openFileDialog.Title = "Select Serial Numbers";
			openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			openFileDialog.FileName = "SN.xlsx";
			openFileDialog.Filter = "Full Supported Formats|*.csv;*.xlsx;*.xls;*.xlsb;*.xlsm;*.ods;*.xltx;*.xltm;*.xlsb;*.xml|Comma Separated Values|*.csv|*.xlsx|*.xlsx|*.xlsm|*.xltm|*.xltx|*.xlsb|*.xml|All files|*.*";
			openFileDialog.FilterIndex = 2;
			openFileDialog.RestoreDirectory = true;
			bool flag = openFileDialog.ShowDialog() != DialogResult.Cancel;
			if (flag)
			{
				try
				{
					empty = openFileDialog.FileName;
					// File.Open runs outside GetExcelData's own try, so a missing or locked file
					// reaches this catch. Reader errors are reported inside GetExcelData instead.
					GetExcelData(empty, dt);
				}
				catch (Exception)
				{
					DialogResult dialogResult = MessageBox.Show("Error with file.", "Import Serial Numbers from File", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			// On cancel or an empty file the loop is skipped, but countBox and the input box are
			// still refreshed.
			bool flag2 = dt.Rows.Count > 0;
			if (flag2)
			{
				int num = 0;
				while (num < dt.Rows.Count)
				{
					// Single quotes are doubled for the Select filter expression, so O'Brien
					// becomes 'O''Brien' and does not end the string literal.
					DataRow[] array = SerialNumberDT.Select(string.Format("Serial_Number_Displayed = '{0}'", dt.Rows[num]["Serial_Number_Displayed"].ToString().Trim().Replace("'", "''")));
					bool flag3 = ClsInventory.GetAcquire(dataAccess, dt.Rows[num]["Serial_Number_Displayed"].ToString().Trim()) == 0 && array.Length == 0;
					if (flag3)
					{
						// With serialCounter at 3, three accepted values land at rows 3, 4 and 5
						// in file order.
						SerialNumberDT.Rows.InsertAt(SerialNumberDT.NewRow(), serialCounter);
						SerialNumberDT.Rows[serialCounter]["Serial_Number"] = dt.Rows[num]["Serial_Number_Displayed"].ToString().Trim();
						SerialNumberDT.AcceptChanges();
						serialCounter += 1;
					}
					else
					{
						ToastNotification.ToastBackColor = Color.FromArgb(192, 0, 0);
						ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
						ToastNotification.CustomGlowColor = Color.FromArgb(255, 128, 128);
						ToastNotification.ToastFont = new Font("Segoe UI", 10f);
						ToastNotification.Show(this, string.Format("Serial Number \"{0}\" duplicated", dt.Rows[num]["Serial_Number_Displayed"].ToString()), 3000, eToastPosition.BottomCenter);
						bool acquireLog = ClsGeneral.AcquireLog;
						if (acquireLog)
						{
							ClsGeneral.AddLog(ClsGeneral.GetXML_Array(ClsGeneral.SN_ON_INVENTORY));
						}
					}
					bool acquireLog2 = ClsGeneral.AcquireLog;
					if (acquireLog2)
					{
						ClsGeneral.AddLog(ClsGeneral.GetXML_Array(ClsGeneral.SN_ADDED));
					}
					num += 1;
				}
			}
			countBox.Text = serialCounter.ToString();
			inputTextBox.Focus();
			inputTextBox.Text = string.Empty;
		}

		public void GetExcelData(string fileName, DataTable dt)
		{
			FileStream fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read);
			Excel.IExcelDataReader excelDataReader = null;
			try
			{
				// Only names ending in ".xlsx" use the Open XML reader; any other extension goes
				// to the binary reader.
				bool flag = fileName.EndsWith(".xlsx");
				if (flag)
				{
					excelDataReader = Excel.ExcelReaderFactory.CreateOpenXmlReader(fileStream);
				}
				else
				{
					excelDataReader = Excel.ExcelReaderFactory.CreateBinaryReader(fileStream);
				}
				// The first row gives the column names, so values come only from a column headed
				// exactly Serial_Number_Displayed, on every sheet.
				excelDataReader.IsFirstRowAsColumnNames = true;
				foreach (DataTable table in excelDataReader.AsDataSet().Tables)
				{
					foreach (DataRow row in table.Rows)
					{
						foreach (DataColumn column in table.Columns)
						{
							bool flag5 = column.ColumnName == "Serial_Number_Displayed";
							if (flag5)
							{
								dt.Rows.Add(row[column].ToString().Trim());
							}
						}
					}
				}
				// Going backwards keeps the remaining indices valid as rows are removed.
				for (int i = dt.Rows.Count - 1; i >= 0; i--)
				{
					DataRow dataRow = dt.Rows[i];
					bool flag6 = dt.Rows[i]["Serial_Number_Displayed"].ToString().Trim() == string.Empty;
					if (flag6)
					{
						dt.Rows.Remove(dataRow);
					}
				}
				dt.AcceptChanges();
			}
			catch (Exception ex)
			{
				// The error is shown but not rethrown, so the caller keeps any rows added before
				// the failure.
				DialogResult dialogResult = MessageBox.Show(ex.ToString());
			}
			finally
			{
				fileStream.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				IContainer container = components;
				if (container != null)
				{
					container.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
