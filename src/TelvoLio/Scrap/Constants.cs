namespace TelvoLio.Scrap
{
    /// <summary>
    /// The statements and column names of the scrap manager (written against the schema in
    /// src/Database: ScrapCustomers, scraps). The statements run through DBConnect.Select,
    /// which binds @para_int_1/@para_int_2 and @para_string_1..3.
    /// </summary>
    internal static class Constants
    {
        /// <summary>The licence holders with their count of scrap records.</summary>
        public const string SP_FILTER_SCRAP_CUSTOMERS = "EXEC dbo.[spScrapCustomers_Filter]";

        /// <summary>The scrap records of one licence holder (@para_int_1) and cabinet type (@para_int_2).</summary>
        public const string SP_GET_SCRAP_FORM = "EXEC dbo.[spScrapForm_Get] @para_int_1, @para_int_2";

        /// <summary>The mode in which the scrap form is opened to add a new scrap record.</summary>
        public const string CREATE_NEW_SCRAP_FORM = "CREATE";

        public const string FILTER_LASTNAME = "Name";
        public const string FILTER_FFLNAME = "TradeName";
        public const string FILTER_FFLNO = "LicenseNo";
        public const string FILTER_FFLTYPEDESC = "CertType";
        public const string FILTER_ADDRESS = "Address";
        public const string FILTER_TELEPHONE = "Phone";
        public const string FILTER_EMAIL = "EMail";
    }
}
