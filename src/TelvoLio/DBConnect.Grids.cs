using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio
{
    public partial class DBConnect
    {
        /// <summary>How the tool windows size the columns of the grids they fill from this connection's queries: to their cells' content.</summary>
        public ColumnAutoSizeMode ColumnAutoSizeMode
        {
            get { return ColumnAutoSizeMode.AllCells; }
        }
    }
}
