using System;
using System.Windows.Forms;

namespace TelvoLio.QBControls
{
    // Members the mapping controls (QBCustomerUC, QBVendorsUC, QBitemsUC, ManageQBMappings) use on the combo box.
    public partial class QBComboBox
    {
        /// <summary>The QuickBooks item shown: its importer, description and id, as set by the item mapping control.</summary>
        public string Importer { get; set; } = string.Empty;
        public string ItemDescription { get; set; } = string.Empty;
        public string ItemId { get; set; } = string.Empty;

        /// <summary>Set by the item mapping control when it clears its fields (false: no QuickBooks item is loaded).</summary>
        public bool fqb;

        /// <summary>While false, selection changes raise no SelectedIndexChanged (the same switch as HaltSelection, the other way round).</summary>
        public bool EnableLookup
        {
            get { return !HaltSelection; }
            set { HaltSelection = !value; }
        }

        /// <summary>Whether entries may be typed into the box as well as picked from its list.</summary>
        public bool AddItemsFromComboBoxes
        {
            get { return DropDownStyle == ComboBoxStyle.DropDown; }
            set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        /// <summary>The QuickBooks ListID of the chosen entry (the list's value member); setting one selects that entry.</summary>
        public string QBListID
        {
            get { return Convert.ToString(SelectedValue); }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    SelectedValue = value;
            }
        }

        /// <summary>Reloads the list from the database.</summary>
        public void RefreshData()
        {
            SetComboData();
        }

        /// <summary>Drops the chosen entry, so the box holds no selected value.</summary>
        public void ClearActualText()
        {
            SelectedIndex = -1;
        }
    }
}
