/*
 * A grid text cell whose in-place editor is the uppercase editing control, so text typed into it
 * is converted to capitals.
 */
using System;

namespace TelvoLio.Tools;

public class DataGridViewUpperCaseTextBoxCell : System.Windows.Forms.DataGridViewTextBoxCell
{
    public DataGridViewUpperCaseTextBoxCell()
    {
    }

    override public Type EditType
    {
        get
        {
            return typeof(DataGridViewUpperCaseTextBoxEditingControl);
        }
    }
}
