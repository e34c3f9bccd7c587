// Stand-in for DevComponents DotNetBar (not served by any registry): AdvTree column headers and the data-column event of multi-column drop-downs.
using System;

namespace DevComponents.AdvTree
{
    /// <summary>A column width: absolute pixels, or a percentage of the tree's width.</summary>
    public class ColumnWidth
    {
        public int Absolute { get; set; }
        public int Relative { get; set; }
        public bool AutoSize { get; set; }
    }

    /// <summary>A column of a tree or multi-column list.</summary>
    public class ColumnHeader
    {
        public ColumnHeader() { }
        public ColumnHeader(string text) { Text = text; }

        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string DataFieldName { get; set; } = "";
        public ColumnWidth Width { get; } = new ColumnWidth();
        public bool Visible { get; set; } = true;
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Tells which column a multi-column list made for a data field.</summary>
    public class DataColumnEventArgs : EventArgs
    {
        public DataColumnEventArgs(DevComponents.AdvTree.ColumnHeader columnHeader)
        {
            ColumnHeader = columnHeader;
        }

        public DevComponents.AdvTree.ColumnHeader ColumnHeader { get; }
    }

    public delegate void DataColumnEventHandler(object sender, DataColumnEventArgs e);
}
