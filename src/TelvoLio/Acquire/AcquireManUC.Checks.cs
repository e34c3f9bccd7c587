using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC
    {
        /// <summary>The age in days of the jobs the job list shows (0: all).</summary>
        private int JobAge;

        /// <summary>True when the combo may not be left blank.</summary>
        private bool IsComboAnythingDealerOrComplete(ComboBoxFirearms combo)
        {
            return combo.Required;
        }

        /// <summary>True when the cell's text contains the typed text (case ignored).</summary>
        private bool IsComboTextContainsFirearm(object cell, string text)
        {
            return System.Convert.ToString(cell).IndexOf(text ?? string.Empty, System.StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Shows the table in the grid.</summary>
        private void BindTable(DataGridView grid, DataTable table)
        {
            grid.DataSource = table;
        }
    }
}
