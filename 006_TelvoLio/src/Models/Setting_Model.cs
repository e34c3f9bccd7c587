namespace TelvoLio.Models
{
    public class Setting_Model
    {
        public string name { get; set; }
        /// <summary>
        /// The value is a plain string, so numbers and flags need parsing.
        /// </summary>
        public string value { get; set; }
    }
}
