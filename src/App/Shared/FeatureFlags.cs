using System;

namespace App.Shared
{
    /// <summary>Hidden number table read by index; its data is not shipped.</summary>
    internal static class FeatureFlags
    {
        public static int GetInt(int index)
        {
            throw new NotSupportedException("hidden table FeatureFlags is not shipped (index " + index + ")");
        }

        public static float GetFloat(int index)
        {
            throw new NotSupportedException("hidden table FeatureFlags is not shipped (index " + index + ")");
        }
    }
}
