using System;

namespace TelvoLio.FirearmImport
{
    /// <summary>
    /// Whether Microsoft Excel is installed (the import window accepts Excel workbooks only then): true when the
    /// Excel.Application COM class is registered on this machine.
    /// </summary>
    internal static class ExcelHelper
    {
        public static bool IsExcelInstalled()
        {
            return Type.GetTypeFromProgID("Excel.Application") != null;
        }
    }
}
