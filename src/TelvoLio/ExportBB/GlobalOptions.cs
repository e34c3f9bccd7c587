using System.Data;

namespace TelvoLio.ExportBB
{
    /// <summary>The choices the export Ellavan window was opened with, read again when it builds its report.</summary>
    public static class GlobalOptions
    {
        public static bool FullFFL { get; set; }

        /// <summary>Store row(s): CountyNo, SICCode, EllavanFormat ...</summary>
        public static DataTable StoreInfo { get; set; }
    }
}
