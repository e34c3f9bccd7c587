using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One NICS dialog page kept while a background check runs: its id, its html and the choices read from it.
    /// </summary>
    public partial class NICSHtml_Model
    {
        public int DialogID { get; set; }
        public string Html { get; set; }
        public bool Delay { get; set; }
        public bool Need_Transfer { get; set; }
        public bool Override { get; set; }
        public string Result { get; set; }
        public bool Update_F4473 { get; set; }
    }
}
