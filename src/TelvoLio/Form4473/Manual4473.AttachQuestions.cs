/*
 * Fills a combo box with the PP_VALUE string from each row of storeInfoTable, adding them to the
 * items it already has.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class Manual4473 : OfficeForm
    {
        public void AttachQuestions(ComboBoxEx cbPurposhParent)
        {

            var cbItems = cbPurposhParent.Items;
            // Row order is kept, and duplicate values are not removed.
            var list = storeInfoTable.AsEnumerable().Select(m => m.Field<string>("PP_VALUE")).ToArray();
            cbItems.AddRange(list);
        }
    }
}
