namespace TelvoLio.Models
{
    /// <summary>
    /// Which shared lookup the general lookup procedure (DataAccess.WS_Multidata_string) answers.
    /// </summary>
    public enum ePortalShareID
    {
        MOI_ID_DATE
    }
}
