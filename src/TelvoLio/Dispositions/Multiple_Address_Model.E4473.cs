namespace TelvoLio.Dispositions
{
    /// <summary>
    /// A near-match row of the multiple handgun prompt under the names the electronic 4473 window fills and reads it:
    /// the serial compared (shown as Address), its edit distance (Distance), its similarity (Percent) and whether the
    /// clerk kept it (Select).
    /// </summary>
    public partial class Multiple_Address_Model
    {
        public string NameFirst { get { return Address; } set { Address = value; } }
        public string NameLast { get { return Distance; } set { Distance = value; } }
        public string NameMiddle { get { return Percent; } set { Percent = value; } }
        public int IsSelected { get { return Select; } set { Select = value; } }

        /// <summary>The row's id (0 for a row made by the prompt).</summary>
        public int Id { get; set; }
    }
}
