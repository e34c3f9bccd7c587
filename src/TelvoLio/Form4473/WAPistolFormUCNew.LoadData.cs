namespace TelvoLio.Form4473
{
    public partial class WAPistolFormUCNew
    {
        /// <summary>
        /// Shows the record of the current _4473ID: builds the stored form data, then copies it into the
        /// controls (the 4473 seller window calls this after setting _4473ID on an open page).
        /// </summary>
        public void LoadData()
        {
            GetData();
            SetUCData();
        }
    }
}
