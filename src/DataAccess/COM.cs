namespace DataAccess
{
    /// <summary>
    /// The select statements of the manufacturing drop-downs (ComboBoxMan). Each runs through
    /// SqlDataAccess.FillPagedTable, which always binds @para_int_1, @para_int_2, @para_string_1 and
    /// @para_string_2; an empty @para_string_1 means no filter. ComboBoxMan puts the blank first row in
    /// itself. Columns are named as the drop-downs bind them (Sku, Model, FirearmType, Caliber_Gauge,
    /// Description, Company, Job, Lot, POnum).
    /// </summary>
    internal static class COM
    {
        // Sku list, optionally of one manufacturer (ManString).
        public const string ComboBox380SKUManTxt =
            "SELECT Sku, Manufacturer FROM ManufacturedFirearms " +
            "WHERE @para_string_1 = '' OR Manufacturer = @para_string_1 ORDER BY Sku";
        // Every Sku with its details.
        public const string Sku =
            "SELECT Sku, Model, FirearmType, Caliber_Gauge, Description FROM ManufacturedFirearms ORDER BY Sku";
        // Models, optionally of one Sku (SkuString, set when a Sku box changes).
        public const string Model =
            "SELECT DISTINCT Model FROM ManufacturedFirearms " +
            "WHERE @para_string_1 = '' OR Sku = @para_string_1 ORDER BY Model";
        // Calibers or gauges, optionally of one model (ModString, set when a Model box changes).
        public const string CaliberGauge =
            "SELECT DISTINCT Caliber_Gauge FROM ManufacturedFirearms " +
            "WHERE @para_string_1 = '' OR Model = @para_string_1 ORDER BY Caliber_Gauge";
        // Descriptions, optionally of one model (ModString).
        public const string Description =
            "SELECT DISTINCT Description FROM ManufacturedFirearms " +
            "WHERE @para_string_1 = '' OR Model = @para_string_1 ORDER BY Description";
        // Skus of manufactured firearms not yet disposed of.
        public const string Disposition =
            "SELECT Sku, Model, FirearmType, Caliber_Gauge, Description FROM ManufacturedFirearms WHERE Disposed = 0 ORDER BY Sku";
        // Descriptions of the undisposed firearms, optionally of one Sku (DispositionSkuString).
        public const string DispositionDescription =
            "SELECT DISTINCT Description FROM ManufacturedFirearms " +
            "WHERE Disposed = 0 AND (@para_string_1 = '' OR Sku = @para_string_1) ORDER BY Description";
        // Calibers or gauges of the undisposed firearms, optionally of one Sku (DispositionSkuString).
        public const string DispositionCaliberGauge =
            "SELECT DISTINCT Caliber_Gauge FROM ManufacturedFirearms " +
            "WHERE Disposed = 0 AND (@para_string_1 = '' OR Sku = @para_string_1) ORDER BY Caliber_Gauge";
        // Companies that do outside processing.
        public const string OutsideProcessor =
            "SELECT Company FROM OutsideProcessors ORDER BY Company";
        // Jobs, lots and purchase orders of the outside processes.
        public const string Job =
            "SELECT DISTINCT Job FROM OutsideProcesses ORDER BY Job";
        public const string Lot =
            "SELECT DISTINCT Lot FROM OutsideProcesses ORDER BY Lot";
        public const string PO =
            "SELECT DISTINCT POnum FROM OutsideProcesses ORDER BY POnum";
    }
}
