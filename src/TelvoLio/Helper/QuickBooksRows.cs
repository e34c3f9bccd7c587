using System;
using System.Data;

namespace TelvoLio.Helper
{
    /// <summary>The name of the QuickBooks company the program works with, as the windows' messages show it.</summary>
    internal static class qbCommon
    {
        /// <summary>The company file named in the QuickBooks settings (QBSettings_TBL.QuickBooksCompaniesQBW), without folder and extension.</summary>
        public static string CompanyName()
        {
            using (DBConnect db = new DBConnect("DefaultConnection"))
                return System.IO.Path.GetFileNameWithoutExtension(SQL.GetValue(db, "SELECT QuickBooksCompaniesQBW FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false) ?? string.Empty);
        }
    }

    /// <summary>A value set in a named column of a row.</summary>
    internal static class cDataRow
    {
        public static void AddField(DataRow row, string column, object value)
        {
            row[column] = value;
        }
    }

    /// <summary>A column of the given type added to a table's columns.</summary>
    internal static class cDataColumn
    {
        public static void ColumnType(DataColumnCollection columns, string name, Type type)
        {
            columns.Add(name, type);
        }
    }

    /// <summary>
    /// The name a table is saved under: the windows name a table just before its rows are saved (the same step reads
    /// qbCustomersDT.TableName = ... in AddQBCustomer).
    /// </summary>
    internal static class cDataTable
    {
        public static void SortDataTable(DataTable table, string name)
        {
            table.TableName = name;
        }
    }

    /// <summary>The local copies of what the customer windows add to QuickBooks.</summary>
    internal static class Import
    {
        /// <summary>The row QuickBooks accepted, kept in the local table of its name (AddQBCustomer: listConnection.InsertRow).</summary>
        public static void qbBook_AddOtherCompanyCodeRow(DBConnect db, DataRow row)
        {
            db.InsertRow(row);
        }

        /// <summary>The link of the program's customer to the QuickBooks customer (QBCustomersxRef).</summary>
        public static void qbBook_AddCompanyCustomerRow(DBConnect db, string customer, string qbCustomerId, string telvolioCustomer)
        {
            db.InsertQBCustomerxRef(customer, qbCustomerId, telvolioCustomer);
        }
    }

    /// <summary>The text of a desktop alert.</summary>
    internal static class cMsg
    {
        public static string AlertText(string text, long alertId, int result, int seconds, DevComponents.DotNetBar.Controls.eDesktopAlertColor color, DevComponents.DotNetBar.Controls.eAlertPosition position)
        {
            return text;
        }
    }
}

namespace TelvoLio
{
    /// <summary>The column names of the customer windows' QuickBooks rows (the company, customer and ship-to fields).</summary>
    internal static class qbCommon
    {
        public const string CompanyName = "CompanyName";
    }

    internal static class qbCustomer
    {
        public const string CustomerID = "ID";
        public const string HomeAddress = "HomeAddress";
        public const string HomeAddress2 = "HomeAddress2";
        public const string HomeAddress3 = "HomeAddress3";
        public const string HomeCity = "HomeCity";
        public const string HomeState = "HomeState";
        public const string HomeZip = "HomeZip";
        public const string HomeCountry = "HomeCountry";
        public const string Phone = "Phone";
        public const string Fax = "Fax";
        public const string Email = "Email";
        public const string Contact = "Contact";
        public const string qbCount = "qbCount";
    }

    internal static class qbCompanyProfile
    {
        public const string CompanyCode = "CompanyCode";
        public const string Address = "Address";
        public const string Address2 = "Address2";
        public const string Address3 = "Address3";
        public const string City = "City";
        public const string State = "State";
        public const string Zip = "Zip";
        public const string Country = "Country";
        public const string Phone = "Phone";
        public const string Fax = "Fax";
        public const string qbCount = "qbCount";
    }

    public static partial class Functions
    {
        public static void CloseForm(System.Windows.Forms.Form form)
        {
            form.Close();
        }
    }

    public partial class AddressParser
    {
        /// <summary>The parser the windows share (AddressParser.Default.ParseAddress).</summary>
        public static AddressParser Default { get; } = new AddressParser();
    }
}
