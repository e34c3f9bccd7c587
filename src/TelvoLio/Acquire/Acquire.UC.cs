/*
 * Checks a data row's Terms text against the text read from serialNumberValidator.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using TelvoLio.Acquire;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        private bool IsRowMatchingValidator(DataRow dr)
        {
            // Field<string> turns a DBNull Terms value into null before it reaches Matches.
            return Singletons.StringMatcher.Matches(Singletons.ValidatorReader.Read(serialNumberValidator), dr.Field<string>("Terms"));
        }
    }
}
