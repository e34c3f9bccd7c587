namespace TelvoLio.QBOptions
{
    public partial class QBOptionsUC
    {
        /// <summary>
        /// Puts the sales rep picked in RepPick into the clicked grid cell: the rep's name as the cell's value,
        /// its id in the cell's Tag. A picker closed without a pick (no name) leaves the cell as it was.
        /// </summary>
        private void ApplySelectedRep(string name, string id)
        {
            if (string.IsNullOrEmpty(name) || dataGrid.CurrentCell == null)
            {
                return;
            }
            dataGrid.CurrentCell.Value = name;
            dataGrid.CurrentCell.Tag = id;
        }
    }
}
