/*
 * Checks the values of a row, sets up the columns of the form's shared dataTable, and turns that
 * table's rows into one saved report record. ExportDisposals stops unless dataTable holds more
 * rows than a configured threshold. Otherwise it builds a summary string from the date input,
 * dataTable and DisplayName, and passes it to WriteReport. WriteReport reads dataTable's first
 * column by name, so that column, which AddColumns adds, must exist first.
 */
using System;
using System.Data;
using DevComponents.DotNetBar;
using DataAccess;

namespace TelvoLio.ManDispose {
	public partial class ManufactureDispose : OfficeForm {
		
		/// <summary>
		/// Walks the row's columns from a configured start index by a configured step. Offsets 0
		/// and 2 to 6 from a configured base each set isPresent to their own configured flag when
		/// StringChecker.Check passes. A later column overwrites an earlier one, so the last
		/// passing check decides the result. Offset 5 also needs a check on the value dataAccess
		/// finds for bill, the only place bill is used. Every visited index and its value go to
		/// Singleton135.
		/// </summary>
		private bool ValidateRow(DataRow row, string bill){
			
			// The starting flag is what comes back if no check passes.
			bool isPresent = ConfigValues.GetInt(30832) != 0;
			for(int i = ConfigValues.GetInt(30836); i < row.ItemArray.Length; i = i + ConfigValues.GetInt(30868)){
				switch (i - ConfigValues.GetInt(30840)) {
					case 0 :
						if(StringChecker.Check(row[i].ToString())){
							isPresent = ConfigValues.GetInt(30844) != 0;
						}
					    break;
					case 2 :
						if(StringChecker.Check(row[i].ToString())){
							isPresent = ConfigValues.GetInt(30848) != 0;
						}
					  	break;
					case 3 :
						if(StringChecker.Check(row[i].ToString())){
							isPresent = ConfigValues.GetInt(30852) != 0;
						}
					  	break;
					case 4 :
						if(StringChecker.Check(row[i].ToString())){
							isPresent = ConfigValues.GetInt(30856) != 0;
						}
					  	break;
					case 5 :
						if(StringChecker.Check(row[i].ToString()) && SingletonHolder1012.Invoke(dataAccess.FindValue(bill), ResourceStrings.GetString(93367))){
							isPresent = ConfigValues.GetInt(30860) != 0;
						}
					  	break;
					case 6 :
						if(StringChecker.Check(row[i].ToString())){
							isPresent = ConfigValues.GetInt(30864) != 0;
						}
					  	break;
					default :
						break;
				}
				Singleton135.Invoke(ResourceStrings.GetString(93370), i, row[i]);
			}
			return isPresent;
		}			
			
		/// <summary>
		/// The first column is typed int and the rest string. DataTable rejects a duplicate column
		/// name, so run this once per table.
		/// </summary>
		private void AddColumns(){
			dataTable.Columns.Add(ResourceStrings.GetString(7472), typeof(int));
			dataTable.Columns.Add(ResourceStrings.GetString(9717), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(9765), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(9740), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(9681), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(35079), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(35109), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(9692), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(9639), typeof(string));
		}
		
		private void ExportDisposals(){
			int startIndex = ConfigValues.GetInt(30872);
			// When the row count is at or below the threshold, nothing is written.
			if (dataTable.Rows.Count <= ConfigValues.GetInt(30876))
				return;
			
			WriteReport(queryBuilder.ExportSummary(dateInput.Value, dataTable, DisplayName, startIndex));
		}
		
		private void WriteReport(string report){
			DataTable table = dataAccess.FillPagedTable(ResourceStrings.GetString(93395), ConfigValues.GetInt(30884), ConfigValues.GetInt(30888), string.Empty, string.Empty, ConfigValues.GetInt(30892) != 0);
			SingletonHolder58.Invoke(table, ResourceStrings.GetString(93496));
			// A blank row is inserted at a configured position, and the fields below and the saved
			// row are each picked by a configured row index.
			table.Rows.InsertAt(table.NewRow(), ConfigValues.GetInt(30896));
			
			table.Rows[ConfigValues.GetInt(30900)][ResourceStrings.GetString(26212)] = ConfigValues.GetInt(30904);
			table.Rows[ConfigValues.GetInt(30908)][ResourceStrings.GetString(26231)] = SingletonHolder63.Invoke(SingletonHolder121.Invoke().Rows[ConfigValues.GetInt(30912)][ResourceStrings.GetString(30760)].ToString());
			table.Rows[ConfigValues.GetInt(30916)][ResourceStrings.GetString(26252)] = InstanceHolder094.Invoke();
			table.Rows[ConfigValues.GetInt(30920)][ResourceStrings.GetString(26277)] = SingletonHolder053.Invoke(report);
			table.Rows[ConfigValues.GetInt(30924)][ResourceStrings.GetString(26296)] = TextFormatter.Format(Environment.GetFolderPath((Environment.SpecialFolder)ConfigValues.GetInt(30928)), ResourceStrings.GetString(34517));
			table.Rows[ConfigValues.GetInt(30932)][ResourceStrings.GetString(26315)] = ConfigValues.GetInt(30936);
			
			// Each row's first-column value is appended with a separator S, so rows 4 and 7 give
			// "4S7S" before Substring trims it. Substring throws if the trim amounts exceed the
			// string's length.
			string machines = string.Empty;
			foreach (DataRow row in dataTable.Rows) {
				machines = machines + row[ResourceStrings.GetString(7472)].ToString() + ResourceStrings.GetString(93515);
			}
			
			table.Rows[ConfigValues.GetInt(30940)][ResourceStrings.GetString(26328)] = machines.Substring(ConfigValues.GetInt(30944), machines.Length - ConfigValues.GetInt(30948));
			table.Rows[ConfigValues.GetInt(30952)][ResourceStrings.GetString(5738)] = ConfigValues.GetInt(30956);
			SingletonHolder1083.Invoke(table);
			// The table is first passed to SingletonHolder1083, and then only the one row at a
			// configured index is saved.
			dataAccess.SaveRow(table.Rows[ConfigValues.GetInt(30960)]);
		}
	}
}
