#pragma warning disable CS1591

namespace TelvoLio.UI.firearmsDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class firearmsTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void ConfigureAdapterMappings() {
            this.dataAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "firearms";
            tableMapping.ColumnMappings.Add("FirearmID", "FirearmID");
            tableMapping.ColumnMappings.Add("EllaVanNo", "EllaVanNo");
            tableMapping.ColumnMappings.Add("ACQUIRED_FROM", "ACQUIRED_FROM");
            tableMapping.ColumnMappings.Add("BB_Date", "BB_Date");
            tableMapping.ColumnMappings.Add("Type", "Type");
            tableMapping.ColumnMappings.Add("Manufacturer", "Manufacturer");
            tableMapping.ColumnMappings.Add("Model", "Model");
            tableMapping.ColumnMappings.Add("Caliber", "Caliber");
            tableMapping.ColumnMappings.Add("Serial", "Serial");
            tableMapping.ColumnMappings.Add("StockNo", "StockNo");
            tableMapping.ColumnMappings.Add("StockDate", "StockDate");
            tableMapping.ColumnMappings.Add("SaleDate", "SaleDate");
            tableMapping.ColumnMappings.Add("SoldTo", "SoldTo");
            tableMapping.ColumnMappings.Add("FormType", "FormType");
            tableMapping.ColumnMappings.Add("Note", "Note");
            tableMapping.ColumnMappings.Add("NoteType", "NoteType");
            tableMapping.ColumnMappings.Add("NoteColor", "NoteColor");
            tableMapping.ColumnMappings.Add("Disposition", "Disposition");
            tableMapping.ColumnMappings.Add("OutType", "OutType");
            tableMapping.ColumnMappings.Add("OutDate", "OutDate");
            tableMapping.ColumnMappings.Add("OutTo", "OutTo");
            tableMapping.ColumnMappings.Add("OutNo", "OutNo");
            tableMapping.ColumnMappings.Add("Pawned", "Pawned");
            tableMapping.ColumnMappings.Add("Returned", "Returned");
            tableMapping.ColumnMappings.Add("PawnDate", "PawnDate");
            tableMapping.ColumnMappings.Add("PawnLoan", "PawnLoan");
            tableMapping.ColumnMappings.Add("ReturnDate", "ReturnDate");
            tableMapping.ColumnMappings.Add("ReturnAmt", "ReturnAmt");
            tableMapping.ColumnMappings.Add("HoldForRefund", "HoldForRefund");
            tableMapping.ColumnMappings.Add("SaleAmt", "SaleAmt");
            tableMapping.ColumnMappings.Add("RSN", "RSN");
            tableMapping.ColumnMappings.Add("FinCustID", "FinCustID");
            tableMapping.ColumnMappings.Add("OrderNum", "OrderNum");
            tableMapping.ColumnMappings.Add("FeeType", "FeeType");
            tableMapping.ColumnMappings.Add("BoughtWhere", "BoughtWhere");
            tableMapping.ColumnMappings.Add("DateDestroyed", "DateDestroyed");
            tableMapping.ColumnMappings.Add("DateSerialRefused", "DateSerialRefused");
            tableMapping.ColumnMappings.Add("DateReturnMailed", "DateReturnMailed");
            tableMapping.ColumnMappings.Add("QuickBooksID", "QuickBooksID");
            tableMapping.ColumnMappings.Add("QuickBooksExport", "QuickBooksExport");
            tableMapping.ColumnMappings.Add("QuickBooks_Acq_TxnID", "QuickBooks_Acq_TxnID");
            tableMapping.ColumnMappings.Add("QuickBooks_Disp_TxnID", "QuickBooks_Disp_TxnID");
            tableMapping.ColumnMappings.Add("SoldDate", "SoldDate");
            tableMapping.ColumnMappings.Add("CustomerId", "CustomerId");
            tableMapping.ColumnMappings.Add("OrderId", "OrderId");
            this.dataAdapter.TableMappings.Add(tableMapping);
            this.dataAdapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this.dataAdapter.InsertCommand.Connection = this.Connection;
            this.dataAdapter.InsertCommand.CommandText = "INSERT INTO firearms(EllaVanNo, ACQUIRED_FROM, BB_Date, Type, Manufacturer, Mode" +
                "l, Caliber, Serial, StockNo, StockDate, SaleDate, SoldTo, FormType, Note, NoteTy" +
                "pe, NoteColor, Disposition, OutType, OutDate, OutTo, OutNo, Pawned, Returned, Pa" +
                "wnDate, PawnLoan, ReturnDate, ReturnAmt, HoldForRefund, SaleAmt, RSN, FinCustID," +
                " OrderNum, FeeType, BoughtWhere, DateDestroyed, DateSerialRefused, DateReturnMai" +
                "led, QuickBooksID, QuickBooksExport, QuickBooks_Acq_TxnID, QuickBooks_Disp_TxnID" +
                ", SoldDate, CustomerId, OrderId) VALUES (@EllaVanNo, @ACQUIRED_FROM, @BB_Date," +
                " @Type, @Manufacturer, @Model, @Caliber, @Serial, @StockNo, @StockDate, @SaleDa" +
                "te, @SoldTo, @FormType, @Note, @NoteType, @NoteColor, @Disposition, @OutType, @O" +
                "utDate, @OutTo, @OutNo, @Pawned, @Returned, @PawnDate, @PawnLoan, @ReturnDate, @" +
                "ReturnAmt, @HoldForRefund, @SaleAmt, @RSN, @FinCustID, @OrderNum, @FeeType, @Bou" +
                "ghtWhere, @DateDestroyed, @DateSerialRefused, @DateReturnMailed, @QuickBooksID, " +
                "@QuickBooksExport, @QuickBooks_Acq_TxnID, @QuickBooks_Disp_TxnID, @SoldDate, @Cu" +
                "stomerID, @OrderID); \r\nSELECT FirearmID, EllaVanNo, ACQUIRED_FROM, BB_Date, Type," +
                " Manufacturer, Model, Caliber, Serial, StockNo, StockDate, SaleDate, SoldTo, For" +
                "mType, Note, NoteType, NoteColor, Disposition, OutType, OutDate, OutTo, OutNo, Pa" +
                "wned, Returned, PawnDate, PawnLoan, ReturnDate, ReturnAmt, HoldForRefund, SaleAm" +
                "t, RSN, FinCustID, OrderNum, FeeType, BoughtWhere, DateDestroyed, DateSerialRefus" +
                "ed, DateReturnMailed, QuickBooksID, QuickBooksExport, QuickBooks_Acq_TxnID, Quic" +
                "kBooks_Disp_TxnID, SoldDate, CustomerId, OrderId FROM firearms WHERE (FirearmID " +
                "= @@IDENTITY) AND (EllaVanNo = @EllaVanNo OR @EllaVanNo IS NULL AND BoundBo" +
                "okNo IS NULL) AND (Caliber = @Caliber OR @Caliber IS NULL AND Caliber IS NULL) AN" +
                "D (Disposition = @Disposition OR @Disposition IS NULL AND Disposition IS NULL) AN" +
                "D (FeeType = @FeeType OR @FeeType IS NULL AND FeeType IS NULL) AND (Manufacturer" +
                " = @Manufacturer OR @Manufacturer IS NULL AND Manufacturer IS NULL) AND (Model = " +
                "@Model OR @Model IS NULL AND Model IS NULL) AND (Note = @Note OR @Note IS NULL AN" +
                "D Note IS NULL) AND (OrderNum = @OrderNum OR @OrderNum IS NULL AND OrderNum IS NU" +
                "LL) AND (Serial = @Serial OR @Serial IS NULL AND Serial IS NULL) AND (Type = @Type" +
                " OR @Type IS NULL AND Type IS NULL)";
            this.dataAdapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EllaVanNo", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 10, 0, "EllaVanNo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ACQUIRED_FROM", global::System.Data.SqlDbType.NVarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ACQUIRED_FROM", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BB_Date", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BB_Date", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Type", global::System.Data.SqlDbType.Char, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Type", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Manufacturer", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Manufacturer", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Model", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Model", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Caliber", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Caliber", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Serial", global::System.Data.SqlDbType.NVarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Serial", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@StockNo", global::System.Data.SqlDbType.NVarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StockNo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@StockDate", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "StockDate", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SaleDate", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SaleDate", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SoldTo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoldTo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@FormType", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FormType", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Note", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Note", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@NoteType", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 10, 0, "NoteType", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@NoteColor", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 10, 0, "NoteColor", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Disposition", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Disposition", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OutType", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OutType", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OutDate", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OutDate", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OutTo", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OutTo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OutNo", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 10, 0, "OutNo", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Pawned", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 1, 0, "Pawned", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Returned", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 1, 0, "Returned", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PawnDate", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "PawnDate", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PawnLoan", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 9, 2, "PawnLoan", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReturnDate", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "ReturnDate", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReturnAmt", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 9, 2, "ReturnAmt", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@HoldForRefund", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 1, 0, "HoldForRefund", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SaleAmt", global::System.Data.SqlDbType.Decimal, 0, global::System.Data.ParameterDirection.Input, 9, 2, "SaleAmt", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RSN", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 10, 0, "RSN", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@FinCustID", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 10, 0, "FinCustID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OrderNum", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OrderNum", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@FeeType", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "FeeType", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@BoughtWhere", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "BoughtWhere", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DateDestroyed", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DateDestroyed", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DateSerialRefused", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DateSerialRefused", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DateReturnMailed", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DateReturnMailed", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@QuickBooksID", global::System.Data.SqlDbType.NVarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "QuickBooksID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@QuickBooksExport", global::System.Data.SqlDbType.Bit, 0, global::System.Data.ParameterDirection.Input, 0, 0, "QuickBooksExport", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@QuickBooks_Acq_TxnID", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "QuickBooks_Acq_TxnID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@QuickBooks_Disp_TxnID", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "QuickBooks_Disp_TxnID", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@SoldDate", global::System.Data.SqlDbType.DateTime, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SoldDate", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "CustomerId", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.dataAdapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@OrderID", global::System.Data.SqlDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, 0, 0, "OrderId", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
    }
}

#pragma warning restore CS1591
