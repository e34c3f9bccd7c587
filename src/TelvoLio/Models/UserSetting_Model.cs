using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// One row of user_settings: a named setting kept per user, its value held as text.
    /// </summary>
    public class UserSetting_Model
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string setting { get; set; }
        public string setting_value { get; set; }
    }
}
