using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{
    /// <summary>
    /// The combo's list (loaded from its catalog's records, one row per value of the column its
    /// ComboType shows) and the text members the acquisition windows read and write.
    /// </summary>
    public partial class ComboBoxFirearms
    {
        private string nullText = string.Empty;

        /// <summary>
        /// Loads the list for the current ComboType: customer names for Customer, the firearms still in
        /// stock for OnlyAvailableByManufacturer, every firearm record for All, and otherwise one row per
        /// value of the shown column of the catalog's records. The table is kept in ComboDataDT and
        /// bound as the DataSource.
        /// </summary>
        public void LoadFirearms()
        {
            bool halt = HaltSelection;
            HaltSelection = true;
            switch (ComboType)
            {
                case ComboTypeFirearmsEnum.Customer:
                    LoadCustomerComboData();
                    break;
                case ComboTypeFirearmsEnum.OnlyAvailableByManufacturer:
                    ComboDataDT = da.Select(SQLStrings.ReturnAvailableRecords());
                    break;
                case ComboTypeFirearmsEnum.All:
                    ComboDataDT = da.Select(cs());
                    break;
                default:
                    ComboDataDT = da.Select(cs());
                    SetComboParameters();
                    if (!string.IsNullOrEmpty(DisplayMember) && ComboDataDT.Columns.Contains(DisplayMember))
                    {
                        ComboDataDT = RemoveDuplicateRows(ComboDataDT, DisplayMember);
                    }
                    break;
            }
            DataSource = ComboDataDT;
            SetComboParameters();
            if (ComboType == ComboTypeFirearmsEnum.All || ComboType == ComboTypeFirearmsEnum.OnlyAvailableByManufacturer)
            {
                DisplayMember = "Manufacturer";
                ValueMember = "id";
            }
            HaltSelection = halt;
        }

        /// <summary>Loads the list again, keeping the text shown.</summary>
        public void ReloadCombo()
        {
            string text = Text;
            LoadFirearms();
            SelectedIndex = -1;
            Text = text;
        }

        /// <summary>
        /// The text of the selected item (the typed text when none is selected); setting it selects the
        /// item with that text, or types it when the list has none.
        /// </summary>
        public string ItemText
        {
            get { return SelectedIndex < 0 ? Text : GetItemText(SelectedItem); }
            set
            {
                SelectedIndex = FindStringExact(value);
                if (SelectedIndex < 0)
                    Text = value;
            }
        }

        /// <summary>
        /// The shown column of the selected record in ComboDataDT; setting it writes the record's cell
        /// (and the text shown).
        /// </summary>
        public string RecordText
        {
            get
            {
                DataRow row = SelectedRecord();
                return row == null ? Text : row[DisplayMember].ToString();
            }
            set
            {
                DataRow row = SelectedRecord();
                if (row != null)
                {
                    row[DisplayMember] = value;
                    row.AcceptChanges();
                }
                Text = value;
            }
        }

        /// <summary>The selected value as text; setting it selects the item with that value.</summary>
        public string ValueText
        {
            get { return SelectedValue == null ? Text : SelectedValue.ToString(); }
            set
            {
                if (!string.IsNullOrEmpty(ValueMember) && DataSource != null)
                    SelectedValue = value;
                else
                    Text = value;
            }
        }

        /// <summary>
        /// The message shown when the combo is left empty although Required; empty means an empty combo
        /// passes.
        /// </summary>
        public string NullTextIsValid
        {
            get { return nullText; }
            set { nullText = value ?? string.Empty; }
        }

        /// <summary>
        /// The check made on leaving the combo: an empty required combo shows the NullTextIsValid
        /// message and keeps the focus. True when the combo passes.
        /// </summary>
        public bool LeaveValidationMessageBox()
        {
            if (!Required || Text.Trim().Length > 0 || nullText.Length == 0)
                return true;
            MessageBox.Show(nullText, StaticMethods.AcquireHeaderInformation(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Focus();
            return false;
        }

        private DataRow SelectedRecord()
        {
            if (ComboDataDT == null || SelectedIndex < 0 || SelectedIndex >= ComboDataDT.Rows.Count
                || string.IsNullOrEmpty(DisplayMember) || !ComboDataDT.Columns.Contains(DisplayMember))
                return null;
            return ComboDataDT.Rows[SelectedIndex];
        }
    }
}
