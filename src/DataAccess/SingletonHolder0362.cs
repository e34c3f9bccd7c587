using System.Text;

namespace DataAccess
{
    // Helper call: appends a text to a text builder.
    internal static class SingletonHolder0362
    {
        public static void Invoke(StringBuilder builder, string text) => builder.Append(text);
    }
}
