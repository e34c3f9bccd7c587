using System;
namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// Members the assembly windows call on the firearm drop-down that its file did not hold
    /// (written from those calls): its rows, the state of its selection, and the reloads.
    /// </summary>
    public partial class ComboBoxFirearms
    {
        /// <summary>The rows of the list (ComboDataDT).</summary>
        public object Data
        {
            get { return ComboDataDT; }
        }

        /// <summary>The index of the chosen entry (-1 when none is chosen).</summary>
        public int SelectionState
        {
            get { return SelectedIndex; }
        }

        /// <summary>Reloads the list for the current settings.</summary>
        public void FillCombo()
        {
            SetComboParameters();
        }

        /// <summary>Reloads the list and chooses again the entry that was chosen before.</summary>
        public void RefreshAndSelect()
        {
            string chosen = Text;
            SetComboParameters();
            int index = FindStringExact(chosen);
            if (index >= 0)
            {
                SelectedIndex = index;
            }
        }

        /// <summary>Chooses the entry whose value is given (SelectedValue).</summary>
        public void SetSelectedValue(object value)
        {
            SelectedValue = value;
        }

        /// <summary>Marks the list as one that may not be left blank (Required).</summary>
        public void SetNotNull()
        {
            Required = true;
        }

        /// <summary>Whether the list may not be left blank (Required).</summary>
        public bool IsRequired
        {
            get { return Required; }
        }

        /// <summary>Other name of SelectedIndexChanged, under which the acquisition window attaches and detaches its handler.</summary>
        public event EventHandler SelectedItemChanged
        {
            add { SelectedIndexChanged += value; }
            remove { SelectedIndexChanged -= value; }
        }

        /// <summary>The kind of entry the list offers, set by the window that holds it.</summary>
        public FirearmType FirearmType { get; set; }

        /// <summary>Other name of ModString: the model the dependent lists are narrowed to.</summary>
        public string ModelFilter
        {
            get { return ModString; }
            set { ModString = value; }
        }

        /// <summary>Other name of ManString: the manufacturer the dependent lists are narrowed to.</summary>
        public string ManufacturerFilter
        {
            get { return ManString; }
            set { ManString = value; }
        }

        /// <summary>The finish the dependent lists are narrowed to.</summary>
        public string FinishFilter { get; set; } = string.Empty;

        /// <summary>The column the list shows (DisplayMember).</summary>
        public string Columns
        {
            get { return DisplayMember; }
        }

        /// <summary>Loads the rows again from the database and binds them.</summary>
        public void ReloadItems()
        {
            GetComboFirearmsData();
            SetComboParameters();
        }

        /// <summary>Loads the rows again and shows them in the list (the vendor list binds no rows itself).</summary>
        public void ResetData()
        {
            GetComboFirearmsData();
            DataSource = ComboDataDT;
            SetComboParameters();
        }
    }

    /// <summary>The kinds of entry a firearm list offers (ComboBoxFirearms.FirearmType).</summary>
    public enum FirearmType
    {
        Rounds,
        NfaItem,
    }
}
