using System.Windows.Forms;

namespace TelvoLio.Utility.Classes
{
    /// <summary>Combo box selection helpers used as extension methods (categoryBox.SelectedItemEx(text)).</summary>
    public static class ComboBoxExtensions
    {
        /// <summary>Selects the item whose text is the given text (case ignored); the selection stays when none matches.</summary>
        public static void SelectedItemEx(this ComboBox comboBox, string text)
        {
            if (comboBox == null || text == null) return;
            int index = comboBox.FindStringExact(text);
            if (index >= 0) comboBox.SelectedIndex = index;
        }

        /// <summary>Selects all the text in the combo box's editor.</summary>
        public static void SelectAllEx(this ComboBox comboBox)
        {
            if (comboBox == null) return;
            if (comboBox.DropDownStyle != ComboBoxStyle.DropDownList) comboBox.SelectAll();
        }
    }
}
