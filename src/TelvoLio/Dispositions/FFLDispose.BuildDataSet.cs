/*
 * Groups the rows of the disposition table into tables of identical items, and stores a report
 * header row for a disposition. BuildDataSet walks dispositionTable and copies each row into every
 * cached table whose rows all share its item fields. A row that matches no cached table starts a
 * new table in tableCache and in the returned DataSet. FillDispositionTable builds one row from
 * the FFL information query, the selected vendor and the given items, then passes it to
 * dbConnection.InsertRow.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors.IntegerInput;
using Microsoft.Reporting.WinForms;

namespace TelvoLio.Dispositions
{
	public partial class FFLDispose : UserControl
	{
		private DataSet BuildDataSet()
		{
			int num = 0;
			DataSet dataSet = new DataSet();
			foreach (DataRow row in dispositionTable.Rows)
			{
				if (num == 0)
				{
					// tableCache is keyed by the table's index as a string and starts again at "0"
					// on each call, so entries from an earlier call are replaced.
					tableCache[num.ToString()] = dispositionTable.Clone();
					tableCache[num.ToString()].ImportRow(row);
					tableCache[num.ToString()].AcceptChanges();
					dataSet.Tables.Add(tableCache[num.ToString()]);
					dataSet.AcceptChanges();
					num++;
					continue;
				}
				bool flag = false;
				for (int i = 0; i < num; i++)
				{
					bool match = true;
					try
					{
						foreach (DataRow row2 in tableCache[i.ToString()].Rows)
						{
							// A row joins a group only if its seven item fields, compared as
							// strings, equal those of every row already in the group.
							if (row["ItemType"].ToString() != row2["ItemType"].ToString() || row["Manufacturer"].ToString() != row2["Manufacturer"].ToString() || row["Model"].ToString() != row2["Model"].ToString() || row["Caliber"].ToString() != row2["Caliber"].ToString() || row["Importer"].ToString() != row2["Importer"].ToString() || row["ItemClass"].ToString() != row2["ItemClass"].ToString() || row["Condition"].ToString() != row2["Condition"].ToString())
							{
								match = false;
								break;
							}
						}
					}
					catch
					{
					}
					// A row is imported into each group it matches, and becomes a new group only
					// if it matches none.
					if (match)
					{
						tableCache[i.ToString()].ImportRow(row);
						tableCache[i.ToString()].AcceptChanges();
						flag = true;
					}
				}
				if (flag)
				{
					continue;
				}
				tableCache[num.ToString()] = dispositionTable.Clone();
				tableCache[num.ToString()].ImportRow(row);
				tableCache[num.ToString()].AcceptChanges();
				dataSet.Tables.Add(tableCache[num.ToString()]);
				dataSet.AcceptChanges();
				num++;
			}
			return dataSet;
		}

		private void FillDispositionTable(string state, DataTable items)
		{
			DataRow dataRow = vendorComboBox.ComboDataDT.Rows.Find(vendorComboBox.SelectedValue);
			DataTable dataTable = dbConnection.Select("CALL GetFFLInformation()", 0, 0, "", "", "", false);
			dataTable.TableName = "Report";
			dataTable.Rows.InsertAt(dataTable.NewRow(), 0);
			dataTable.Rows[0]["GCType"] = 0;
			dataTable.Rows[0]["GCZip"] = dataRow["GCZip"].ToString();
			dataTable.Rows[0]["Phone"] = dateFilter.Value;
			dataTable.Rows[0]["GCState"] = state;
			dataTable.Rows[0]["Vendor"] = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TelvoLio\\LOGO.png");
			dataTable.Rows[0]["TranYear"] = currentId;
			string text = string.Empty;
			foreach (DataRow row in items.Rows)
			{
				text += row["InvoiceID"].ToString() + ", ";
			}
			// This drops the trailing ", ", so items 12 and 15 give "12, 15". With no items the
			// text is empty and Substring throws.
			dataTable.Rows[0]["Sequence"] = text.Substring(0, text.Length - 2);
			dataTable.Rows[0]["PrintedBy"] = Convert.ToInt32(vendorComboBox.ComboDataDT.Rows.Find(vendorComboBox.SelectedValue)["InvoiceID"]);
			dataTable.AcceptChanges();
			bool reportQuery = dbConnection.InsertRow(dataTable.Rows[0]);
		}
	}
}
