namespace TelvoLio.EllavanReports.Classes
{
    /// <summary>
    /// The personal firearms records (the A4 pre-bound books) the tracker also searches.
    /// </summary>
    public static class PersonalFirearms_BL
    {
        /// <summary>On when the PersonalFirearms setting is true.</summary>
        public static bool PersonalFirearms_Enabled()
        {
            return new DataAccess().GetSettingBool("PersonalFirearms");
        }
    }
}
