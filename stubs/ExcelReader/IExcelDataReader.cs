// Stand-in for Excel.IExcelDataReader (ExcelDataReader 2.x API, no longer served): a reader over one workbook.
using System;
using System.Data;

namespace Excel
{
    public interface IExcelDataReader : IDisposable
    {
        /// <summary>When true, AsDataSet takes each sheet's first row as its column names.</summary>
        bool IsFirstRowAsColumnNames { get; set; }

        DataSet AsDataSet();

        void Close();
    }
}
