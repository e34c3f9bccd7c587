// Stand-in for DevComponents DotNetBar (not served by any registry): the AdvTree tree control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class ColumnHeader
    {
    }
}
