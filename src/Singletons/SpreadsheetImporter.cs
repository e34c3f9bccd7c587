/*
 * Reads every sheet of an Excel workbook into one DataTable of string columns, using the
 * ExcelDataReader library. ReadWorkbook first builds the target columns, 18 or 21 of them
 * depending on a setting that IsExtendedLayout reads. It then walks each sheet row, copies the
 * cells into the static field slots by header name, and adds those slots as a new row by position.
 * ConvertDate turns the two date columns from OLE Automation serial numbers into short date text,
 * and ShowRowError reports a row whose date cell could not be converted. Once the file is open,
 * failures are shown in message boxes instead of thrown, so callers get back whatever rows were
 * read.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Excel;

namespace Singletons {
	internal class SpreadsheetImporter {
		/// <summary>
		/// These static slots hold one spreadsheet row at a time, are shared by every call, and are
		/// cleared at the start of each row. Field numbers follow the output column order, not
		/// declaration order, so field09 is the ninth value.
		/// </summary>
		private static string field01;

		private static string field02;

		private static string field03;

		private static string field04;

		private static string field05;

		private static string field06;

		private static string field07;

		private static string field08;

		private static string field10;

		private static string field11;

		private static string field12;

		private static string field13;

		private static string field14;

		private static string field15;

		private static string field16;

		private static string field17;

		private static string field09;

		private static string field18;

		private static string field19;

		private static string field20;

		private static string field21;

		private static bool IsExtendedLayout()
		{
			// Reads the first row of the global settings table, so an empty table or a missing
			// column throws here, before any file is opened. Only an exact string match selects
			// the extended layout.
			return Convert.ToString(TelvoLio.Globals.SettingsTable.Rows[0][StringResources.GetString(11701)]) == StringResources.GetString(242229);
		}

		private static string ConvertDate(object value, bool emptyAsToday)
		{
			// A null or DBNull cell converts to an empty string, so both take this branch.
			if (string.IsNullOrEmpty(Convert.ToString(value)))
				return emptyAsToday ? DateTime.Today.ToShortDateString() : string.Empty;
			return DateTime.FromOADate(Convert.ToDouble(value)).ToShortDateString();
		}

		private static void ShowRowError(int rowNumber)
		{
			// The message is resource text, then the row number, then more resource text. It
			// blocks until dismissed, so a sheet with many bad dates shows one dialog for each.
			MessageBox.Show(StringResources.GetString(242690) + rowNumber.ToString() + StringResources.GetString(242735));
		}

		public static DataTable ReadWorkbook(string filePath)
		{
			DataTable table = new DataTable();
			if (IsExtendedLayout())
			{
				// Column order here must match the array order where rows are added, because
				// Rows.Add fills by position. The extended layout is the basic 18 columns plus
				// three more at the end.
				table.Columns.Add(StringResources.GetString(242234), typeof (string));
				table.Columns.Add(StringResources.GetString(242261), typeof (string));
				table.Columns.Add(StringResources.GetString(242278), typeof (string));
				table.Columns.Add(StringResources.GetString(242291), typeof (string));
				table.Columns.Add(StringResources.GetString(242318), typeof (string));
				table.Columns.Add(StringResources.GetString(242343), typeof (string));
				table.Columns.Add(StringResources.GetString(10280), typeof (string));
				table.Columns.Add(StringResources.GetString(242370), typeof (string));
				table.Columns.Add(StringResources.GetString(242377), typeof (string));
				table.Columns.Add(StringResources.GetString(242402), typeof (string));
				table.Columns.Add(StringResources.GetString(242427), typeof (string));
				table.Columns.Add(StringResources.GetString(242458), typeof (string));
				table.Columns.Add(StringResources.GetString(242487), typeof (string));
				table.Columns.Add(StringResources.GetString(242512), typeof (string));
				table.Columns.Add(StringResources.GetString(242539), typeof (string));
				table.Columns.Add(StringResources.GetString(242562), typeof (string));
				table.Columns.Add(StringResources.GetString(242583), typeof (string));
				table.Columns.Add(StringResources.GetString(109411), typeof (string));
				table.Columns.Add(StringResources.GetString(242608), typeof (string));
				table.Columns.Add(StringResources.GetString(242633), typeof (string));
				table.Columns.Add(StringResources.GetString(10452), typeof (string));
			}
			else
			{
				table.Columns.Add(StringResources.GetString(242234), typeof (string));
				table.Columns.Add(StringResources.GetString(242261), typeof (string));
				table.Columns.Add(StringResources.GetString(242278), typeof (string));
				table.Columns.Add(StringResources.GetString(242291), typeof (string));
				table.Columns.Add(StringResources.GetString(242318), typeof (string));
				table.Columns.Add(StringResources.GetString(242343), typeof (string));
				table.Columns.Add(StringResources.GetString(10280), typeof (string));
				table.Columns.Add(StringResources.GetString(242370), typeof (string));
				table.Columns.Add(StringResources.GetString(242377), typeof (string));
				table.Columns.Add(StringResources.GetString(242402), typeof (string));
				table.Columns.Add(StringResources.GetString(242427), typeof (string));
				table.Columns.Add(StringResources.GetString(242458), typeof (string));
				table.Columns.Add(StringResources.GetString(242487), typeof (string));
				table.Columns.Add(StringResources.GetString(242512), typeof (string));
				table.Columns.Add(StringResources.GetString(242539), typeof (string));
				table.Columns.Add(StringResources.GetString(242562), typeof (string));
				table.Columns.Add(StringResources.GetString(242583), typeof (string));
				table.Columns.Add(StringResources.GetString(109411), typeof (string));
			}
			// The stream is opened outside the try, so a missing or locked file throws to the
			// caller instead of showing a message box. Once it is open, the finally block closes
			// it.
			FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			IExcelDataReader excelDataReader = null;
			try
			{
				// The reader type is chosen by a substring of the path. If the path contains both
				// resource strings, the second check overwrites the first reader.
				if (filePath.Contains(StringResources.GetString(242670)))
					excelDataReader = ExcelReaderFactory.CreateBinaryReader(fileStream);
				if (filePath.Contains(StringResources.GetString(242679)))
					excelDataReader = ExcelReaderFactory.CreateOpenXmlReader(fileStream);
				// This must be set before AsDataSet so that each sheet's first row becomes the
				// column names the matching below relies on, rather than being imported as data.
				excelDataReader.IsFirstRowAsColumnNames = true;
				DataSet dataSet = excelDataReader.AsDataSet();
				// The counter is incremented before each row, so the first row reports 9. It is
				// not reset between sheets, so a second sheet continues the count.
				int rowNumber = 8;
				bool extended = IsExtendedLayout();
				// Rows from every sheet are appended to the same table, in sheet order.
				foreach (DataTable dataTable in dataSet.Tables)
				{
					foreach (DataRow row in dataTable.Rows)
					{
						rowNumber += 1;
						// Values are matched by header name, not position, so a sheet missing a
						// column leaves that field null for every row.
						field01 = field02 = field03 = field04 = field05 = field06 = field07 = field08 = field09 = field10 = field11 = null;
						field12 = field13 = field14 = field15 = field16 = field17 = field18 = field19 = field20 = field21 = null;
						foreach (DataColumn column in dataTable.Columns)
						{
							string name = column.ColumnName;
							if (name == StringResources.GetString(242234))
								field01 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242261))
								field02 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242278))
								field03 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242291))
								field04 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242318))
								field05 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242343))
								field06 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(10280))
								field07 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242370))
								field08 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242377))
							{
								// An empty cell here becomes today's date.
								try
								{
									// A cell that fails to convert leaves field09 null, so the
									// row is still added without that date after the message.
									field09 = ConvertDate(row[column], true);
								}
								catch
								{
									ShowRowError(rowNumber);
								}
							}
							else if (name == StringResources.GetString(242402))
								field10 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242427))
								field11 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242458))
								field12 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242487))
								field13 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242512))
								field14 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242539))
								field15 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242562))
								field16 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(242583))
								field17 = Convert.ToString(row[column]);
							else if (name == StringResources.GetString(109411))
								field18 = Convert.ToString(row[column]);
							else if (extended && name == StringResources.GetString(242608))
								field19 = Convert.ToString(row[column]);
							else if (extended && name == StringResources.GetString(242633))
								field20 = Convert.ToString(row[column]);
							else if (extended && name == StringResources.GetString(10452))
							{
								try
								{
									// Unlike field09, an empty cell here stays an empty string
									// rather than becoming today's date.
									field21 = ConvertDate(row[column], false);
								}
								catch
								{
									ShowRowError(rowNumber);
								}
							}
						}
						// The array length must equal the table's column count chosen above;
						// extended was read once before the loop so both agree.
						if (extended)
							table.Rows.Add(new object[21] { field01, field02, field03, field04, field05, field06, field07, field08, field09, field10, field11, field12, field13, field14, field15, field16, field17, field18, field19, field20, field21 });
						else
							table.Rows.Add(new object[18] { field01, field02, field03, field04, field05, field06, field07, field08, field09, field10, field11, field12, field13, field14, field15, field16, field17, field18 });
					}
				}
			}
			catch (Exception ex)
			{
				// Any other failure stops the import at that point. Rows already added stay in the
				// table and are still returned.
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				fileStream.Close();
			}
			// The table may be empty or partial if reading stopped early; it always carries the
			// full column set.
			return table;
		}
	}
}
