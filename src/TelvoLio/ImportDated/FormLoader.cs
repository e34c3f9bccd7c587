using System.Data;

namespace TelvoLio.ImportDated
{
    /// <summary>The choices the dated import report window was opened with, read again when it builds its report.</summary>
    public static class FormLoader
    {
        public static bool FullFFL { get; set; }

        /// <summary>Store row(s) with the phone and FFL number columns.</summary>
        public static DataTable StoreInfo { get; set; }
    }
}
