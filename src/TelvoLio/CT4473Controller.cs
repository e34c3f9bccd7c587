using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>Fields of a saved Connecticut transfer form (written from CTFirearm, its caller).</summary>
    public static class CT4473Controller
    {
        public static string GetCT4473PermitNumber(CT4473 ct4473) { return ct4473.PermitNumber; }
    }
}
