/*
 * Checks whether a data row is a valid serial row by passing its "sfix_name" column text to the
 * serial-number validator's special-firearm-type check.
 */
using System.Data;
using System.Media;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Events;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Ribbon;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Utility;

namespace TelvoLio.Acquire {
    public partial class AcquireManUC : UserControl {
        /// <summary>
        /// Must be assigned before IsValidSerialRow runs, or the call throws
        /// NullReferenceException.
        /// </summary>
        private TelvoLio.AssemblyAcquire.TextBoxSNValidator serialNumberValidator;
        /// <summary>
        /// Field&lt;string&gt; yields null for a DBNull cell and throws if the row has no
        /// "sfix_name" column.
        /// </summary>
        private bool IsValidSerialRow(DataRow itemRows) => serialNumberValidator.CheckForSpecialFirearmTypes(itemRows.Field<string>("sfix_name"));

    }
}
