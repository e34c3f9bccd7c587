using System.Text;

namespace DataAccess
{
    // Helper call: a new, empty text builder.
    internal static class Singleton026
    {
        public static StringBuilder Call() => new StringBuilder();
    }
}
