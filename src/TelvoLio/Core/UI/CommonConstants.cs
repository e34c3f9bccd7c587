namespace TelvoLio.Core.UI
{
    public static class CommonConstants
    {
        /// <summary>Name of the rights that show the manufacturing commands.</summary>
        public const string ManufacturingPrivilege = "Manufacturing";
    }
}
