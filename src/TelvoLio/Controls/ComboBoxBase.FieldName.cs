namespace TelvoLio.Controls
{
    public partial class ComboBoxBase
    {
        /// <summary>The name of the record field the box edits (set by the windows' designers).</summary>
        public string FieldName { get; set; } = "";
    }
}
