namespace TelvoLio.Models
{
    /// <summary>
    /// Function numbers passed to the general lookup procedure (DataAccess.WS_Multidata_string).
    /// </summary>
    public static class eEnum
    {
        public enum GENERAL_FUNCTION_ID
        {
            MIC
        }
    }
}
