using System.Data;
using DataAccess;

namespace TelvoLio.AssemblyDispose
{
    /// <summary>
    /// Members the assembly disposition's code uses that its files did not hold (written from
    /// those uses): the gateway of the disposal records and the list of the month's dispositions.
    /// </summary>
    public partial class AssemblyDisposition
    {
        private SqlDataAccess DisposalRecords = new SqlDataAccess();

        /// <summary>Shows the dispositions of the current report in the disposal grid.</summary>
        private void ShowDispositions(DataTable dispositions)
        {
            DisposalGrid.DataSource = dispositions;
        }
    }
}

namespace TelvoLio.AssemblyDispose
{
    /// <summary>Text reads of the assembly disposition window.</summary>
    internal static class TextExtensions
    {
        /// <summary>A text without surrounding blanks (null gives "").</summary>
        public static string TrimText(this string text)
        {
            return (text ?? string.Empty).Trim();
        }
    }
}
