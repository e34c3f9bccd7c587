namespace TelvoLio.Core.UI
{
    public static class ConvertUtil
    {
        /// <summary>
        /// A stored setting text as a flag: "true"/"false" in any case, or a number (non-zero is
        /// true); anything else, or nothing, is false.
        /// </summary>
        public static bool ToBoolean(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;
            bool flag;
            if (bool.TryParse(value.Trim(), out flag))
                return flag;
            long number;
            return long.TryParse(value.Trim(), out number) && number != 0;
        }
    }
}
