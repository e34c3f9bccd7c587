/*
 * A grid text editing control whose CharacterCasing is Upper, so letters typed while editing a
 * cell become capitals.
 */
using TelvoLio.Tools;

namespace TelvoLio.Tools;

public class DataGridViewUpperCaseTextBoxEditingControl : System.Windows.Forms.DataGridViewTextBoxEditingControl
{
    public DataGridViewUpperCaseTextBoxEditingControl()
    {
        this.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
    }
}
