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
    }
}
