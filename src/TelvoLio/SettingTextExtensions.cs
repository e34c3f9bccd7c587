namespace TelvoLio
{
    /// <summary>Reading a stored setting's text (Data.GetData(...).AsBoolean()).</summary>
    public static class SettingTextExtensions
    {
        /// <summary>True for a stored yes value ("True", a non-zero number, "Y"/"Yes"); false otherwise or when empty.</summary>
        public static bool AsBoolean(this string value)
        {
            return Utility.ExtensionMethods.ConvertToBool(value);
        }
    }
}
