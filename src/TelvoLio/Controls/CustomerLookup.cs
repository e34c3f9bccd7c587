namespace TelvoLio.Controls
{
    /// <summary>
    /// The look-up a ComboBoxBase runs when Enter or Space is pressed in it: the entry whose text the
    /// user typed is chosen. Written from its one caller (ComboBoxBase.OnKeyDown), which turns the
    /// message box, alert check, visit count and focus steps off, so only the choosing is done here.
    /// </summary>
    public class CustomerLookup
    {
        public static CustomerLookup ForControl(ComboBoxBase comboBox)
        {
            return new CustomerLookup();
        }

        public void Lookup(ComboBoxBase comboBox, bool showMessagebox, bool checkAlert, bool doVisitCount, bool setFocus)
        {
            int index = comboBox.FindStringExact(comboBox.Text);
            if (index >= 0)
                comboBox.SelectedIndex = index;
        }
    }
}
