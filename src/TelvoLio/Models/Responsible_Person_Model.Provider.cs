namespace TelvoLio.Models
{
    public partial class Responsible_Person_Model
    {
        /// <summary>The provider ID of the 4473 record the person belongs to (NFAForm4Data2020 sets it before saving).</summary>
        public int ProviderID { get; set; }
    }
}
