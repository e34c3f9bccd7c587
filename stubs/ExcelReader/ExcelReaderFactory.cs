// Stand-in for Excel.ExcelReaderFactory (ExcelDataReader 2.x API, no longer served): opens .xls (binary) and .xlsx
// (Open XML) workbooks through the served ExcelDataReader 3.6.0.
using System.IO;

namespace Excel
{
    public static class ExcelReaderFactory
    {
        public static IExcelDataReader CreateBinaryReader(Stream fileStream)
        {
            return new WorkbookReader(ExcelDataReader.ExcelReaderFactory.CreateBinaryReader(fileStream));
        }

        public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
        {
            return new WorkbookReader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(fileStream));
        }
    }
}
