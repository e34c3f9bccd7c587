namespace TelvoLio.Controls
{
    /// <summary>
    /// What the assembly disposition window does with its type and calibre drop-downs (written
    /// from its calls): the value shown in the box and a reload of the list.
    /// </summary>
    public partial class ComboBoxBase
    {
        /// <summary>The value in the box (its text).</summary>
        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>The text entered in the box, without surrounding blanks (as TextBoxBase.GetEntryText).</summary>
        public string GetEntryText()
        {
            return Text.Trim();
        }

        /// <summary>Reloads the list (SetComboData).</summary>
        public void ComboBoxItemsReset()
        {
            SetComboData();
        }
    }
}
