using System.Data.SqlClient;

namespace TelvoLio
{
    public partial class AlertService
    {
        /// <summary>
        /// Keeps a DYMO label template the label window uploaded (AddLabel): its name, file name, the file's bytes, the
        /// printer type it is made for and the file's checksum. True when the row was written.
        /// </summary>
        public bool addLabel(string labelName, string fileName, byte[] labelFile, string printerType, string fileHash)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("INSERT INTO DymoLabels (LabelName, FileName, LabelFile, PrinterType, FileHash) VALUES (@name, @file, @bytes, @printer, @hash)", connection))
            {
                command.Parameters.AddWithValue("@name", labelName);
                command.Parameters.AddWithValue("@file", fileName);
                command.Parameters.AddWithValue("@bytes", labelFile);
                command.Parameters.AddWithValue("@printer", printerType);
                command.Parameters.AddWithValue("@hash", fileHash);
                connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
        }
    }
}
