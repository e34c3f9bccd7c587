using System.Drawing;

namespace DataAccess
{
    // Helper call: a new string format.
    internal static class Singleton079
    {
        public static StringFormat Create() => new StringFormat();
    }
}
