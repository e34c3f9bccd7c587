using System;

namespace TelvoLio
{
    /// <summary>Strings read by resource name (ResourceUtils.GetString("Enum_string...")). The resource data is not shipped.</summary>
    public static class ResourceUtils
    {
        public static string GetString(string name)
        {
            throw new NotSupportedException("hidden table ResourceUtils is not shipped (index " + name + ")");
        }
    }
}
