namespace TelvoLio.Models
{
    public class Setting_Model
    {
        public string name { get; set; }
        /// <summary>
        /// The value is a plain string, so numbers and flags need parsing.
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// The settings table names the two columns setting and setting_value; they are the same
        /// values as name and value.
        /// </summary>
        public string setting { get { return name; } set { name = value; } }
        public string setting_value { get { return this.value; } set { this.value = value; } }
    }
}
