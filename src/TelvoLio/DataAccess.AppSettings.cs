namespace TelvoLio
{
    public partial class DataAccess
    {
        /// <summary>
        /// A program setting from the settings table, read by its name; the default when none is stored.
        /// The section names the group the setting belongs to; the settings table keeps names only.
        /// </summary>
        public object GetAppSetting(string section, string name, bool defaultValue)
        {
            string stored = GetSettingByName(name);
            return string.IsNullOrEmpty(stored) ? defaultValue : stored;
        }

        /// <summary>
        /// Stores a program setting in the settings table: updates the row of that name, or adds it.
        /// </summary>
        public void SetAppSetting(string name, string value)
        {
            if (string.IsNullOrEmpty(GetSettingByName(name)))
            {
                InsertSetting(new TelvoLio.Models.Setting_Model { setting = name, setting_value = value });
            }
            else
            {
                UpdateSetting(name, value);
            }
        }
    }
}
