
namespace Singletons
{
    /// <summary>
    /// Whether two texts are equal. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder10
    {
        public static bool Call(string first, string second)
        {
            return string.Equals(first, second);
        }

        public static bool Invoke(string first, string second)
        {
            return string.Equals(first, second);
        }
    }
}
