using System.Data;

namespace TelvoLio.Gunsmith
{
    /// <summary>The choices the gunsmith Ellavan report window was opened with, read again by its Load.</summary>
    public static class General
    {
        /// <summary>The store holds a full FFL; the window sets it as DataBaseType and reads it as FullFFL.</summary>
        public static bool DataBaseType { get; set; }

        public static bool FullFFL
        {
            get { return DataBaseType; }
            set { DataBaseType = value; }
        }

        /// <summary>Store row(s): Address1, Address2, EllavanLayout ...</summary>
        public static DataTable StoreInformation { get; set; }

        public static bool DROSOnly { get; set; }
    }
}
