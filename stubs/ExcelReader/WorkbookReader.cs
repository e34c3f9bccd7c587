// Part of the Excel stand-in (ExcelDataReader 2.x API, no longer served): reads every sheet of a workbook through
// ExcelDataReader 3.6.0 into one DataTable per sheet.
using System;
using System.Data;

namespace Excel
{
    internal sealed class WorkbookReader : IExcelDataReader
    {
        private readonly ExcelDataReader.IExcelDataReader reader;

        public WorkbookReader(ExcelDataReader.IExcelDataReader reader)
        {
            this.reader = reader;
        }

        public bool IsFirstRowAsColumnNames { get; set; }

        public DataSet AsDataSet()
        {
            DataSet dataSet = new DataSet();
            reader.Reset();
            do
            {
                DataTable table = new DataTable(UniqueTableName(dataSet, reader.Name));
                bool first = true;
                while (reader.Read())
                {
                    if (first && IsFirstRowAsColumnNames)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string name = Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.CurrentCulture);
                            table.Columns.Add(UniqueColumnName(table, string.IsNullOrEmpty(name) ? "Column" + i : name), typeof(object));
                        }
                        first = false;
                        continue;
                    }
                    first = false;
                    while (table.Columns.Count < reader.FieldCount)
                        table.Columns.Add(UniqueColumnName(table, "Column" + table.Columns.Count), typeof(object));
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                dataSet.Tables.Add(table);
            }
            while (reader.NextResult());
            return dataSet;
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        private static string UniqueTableName(DataSet dataSet, string name)
        {
            string baseName = string.IsNullOrEmpty(name) ? "Sheet" + (dataSet.Tables.Count + 1) : name;
            string unique = baseName;
            for (int n = 2; dataSet.Tables.Contains(unique); n++)
                unique = baseName + n;
            return unique;
        }

        private static string UniqueColumnName(DataTable table, string name)
        {
            string unique = name;
            for (int n = 2; table.Columns.Contains(unique); n++)
                unique = name + n;
            return unique;
        }
    }
}
