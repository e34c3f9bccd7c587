using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DataAccess
{
    /// <summary>
    /// The connection of the manufacturing routing gateway (DatabaseGateway.ManufacturingRouting): every method opens
    /// its own connection and closes it again, as SqlDataAccess does; Dispose releases the last one.
    /// (DatabaseGateway.cs, left out as a repeat of SqlDataAccess.cs, holds the same steps through
    /// hidden tables.)
    /// </summary>
    internal sealed partial class DatabaseGateway
    {
        private SqlConnection connection;
        private bool isDisposed;

        private bool OpenConnection()
        {
            try
            {
                connection = new SqlConnection(Properties.Settings.Default.ConnectionString);
                connection.Open();
                return true;
            }
            catch (SqlException ex)
            {
                if (ex.Number == 0)
                    MessageBox.Show("No SQL Server found.");
                else if (ex.Number == 18456)
                    MessageBox.Show("Invalid Log On to SQL Server.");
                return false;
            }
        }

        private bool CloseConnection()
        {
            try
            {
                connection.Close();
                connection.Dispose();
                return true;
            }
            catch (SqlException ex)
            {
                WriteEventLog(ex.Message, "SQL Connection", 0);
                return false;
            }
        }

        public void Dispose()
        {
            if (!isDisposed && connection != null)
            {
                connection.Dispose();
            }
            isDisposed = true;
            GC.SuppressFinalize(this);
        }
    }
}
