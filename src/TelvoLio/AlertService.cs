using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;

namespace TelvoLio
{
    /// <summary>
    /// Data service of the label, dealer-search and diagnostics windows: runs the program's stored
    /// procedures on the main database (the paging/order parameters every procedure of this kind
    /// takes), saves edited tables back, and exports a result table to an Excel 2007 workbook.
    /// Written from its callers (AddLabel, LEOSearchForm, Diagnostics, ComboBoxBase).
    /// </summary>
    public partial class AlertService
    {
        private readonly string connectionString;

        public AlertService()
        {
            connectionString = TelvoLio.Properties.Settings.Default.telvolioConnectionString;
        }

        /// <summary>True when the database answers.</summary>
        public bool IsAvailable()
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The rows a stored procedure returns for one page and order.</summary>
        public DataTable getDYTable(string storedProcedure, int pageNumber, int pageSize, string orderByField, string orderByCategory)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = ProcedureCommand(connection, storedProcedure, pageNumber, pageSize, orderByField, orderByCategory))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>The dealer search reads its geocode rows through the same kind of procedure.</summary>
        public DataTable GetExcelFromAPI(string storedProcedure, int pageNumber, int pageSize, string orderByField, string orderByCategory)
        {
            return getDYTable(storedProcedure, pageNumber, pageSize, orderByField, orderByCategory);
        }

        /// <summary>Runs a stored procedure that changes rows; returns the number of rows changed.</summary>
        public int executeDYCommand(string storedProcedure, int pageNumber, int pageSize, string orderByField, string orderByCategory)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = ProcedureCommand(connection, storedProcedure, pageNumber, pageSize, orderByField, orderByCategory))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>Writes the edited rows of the table (named after its database table) back.</summary>
        public bool updatePrintLabel(DataTable table)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM [" + table.TableName.Replace("]", "]]") + "]", connection))
                using (SqlCommandBuilder builder = new SqlCommandBuilder(adapter))
                {
                    adapter.Update(table);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The dealers within radius miles of a point: the query text comes from the caller and takes
        /// the point and radius as parameters.
        /// </summary>
        public DataTable Parse(string query, double latitude, double longitude, int radius)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                command.Parameters.AddWithValue("@Latitude", latitude);
                command.Parameters.AddWithValue("@Longitude", longitude);
                command.Parameters.AddWithValue("@Radius", radius);
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>Asks for a file name and saves the table as an .xlsx sheet with fitted columns.</summary>
        public void ExportExcel2007AutoSize(DataTable table)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                dialog.FileName = (string.IsNullOrEmpty(table.TableName) ? "Export" : table.TableName) + ".xlsx";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                using (ExcelPackage package = new ExcelPackage())
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Add(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName);
                    sheet.Cells["A1"].LoadFromDataTable(table, true);
                    if (sheet.Dimension != null)
                        sheet.Cells[sheet.Dimension.Address].AutoFitColumns();
                    package.SaveAs(new FileInfo(dialog.FileName));
                }
            }
        }

        private static SqlCommand ProcedureCommand(SqlConnection connection, string storedProcedure, int pageNumber, int pageSize, string orderByField, string orderByCategory)
        {
            SqlCommand command = new SqlCommand(storedProcedure, connection);
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.AddWithValue("@iPageNum", pageNumber);
            command.Parameters.AddWithValue("@iPageSize", pageSize);
            command.Parameters.AddWithValue("@sOrderByField", orderByField ?? string.Empty);
            command.Parameters.AddWithValue("@sOrderByCategory", orderByCategory ?? string.Empty);
            return command;
        }
    }
}
