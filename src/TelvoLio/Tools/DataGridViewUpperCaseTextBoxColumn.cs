/*
 * A text column that uses the uppercase cell as its cell template, so its cells edit in capitals.
 */
namespace TelvoLio.Tools;


public class DataGridViewUpperCaseTextBoxColumn : System.Windows.Forms.DataGridViewTextBoxColumn
{
    public DataGridViewUpperCaseTextBoxColumn()
    {
        this.CellTemplate = new DataGridViewUpperCaseTextBoxCell();
    }
}
