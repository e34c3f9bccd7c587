/*
 * Holds extra details for a firearm record in a partial class of auto-properties only. Firearm_Id
 * links it to a firearm by integer, while SKU and Firearm_Id_Or_SKU are separate text fields that
 * nothing here keeps in step.
 */
namespace TelvoLio.Models
{
    // ============================================================
    // MODELS
    // ============================================================

    public partial class Firearms_NFA_Model
    {
        public int id { get; set; }
        public int Firearm_Id { get; set; }
        public string SKU { get; set; }
        public string Man_Street1 { get; set; }
        public string Man_Street2 { get; set; }
        public string Man_City { get; set; }
        public string Man_State { get; set; }
        public string Man_Zip { get; set; }
        public string Barrel { get; set; }
        public string Overall { get; set; }
        public string Additional { get; set; }
        public string Firearm_Id_Or_SKU { get; set; }
    }
}
