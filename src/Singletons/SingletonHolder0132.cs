using System.Data;

namespace Singletons
{
    /// <summary>
    /// The value of a row in a column. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class SingletonHolder0132
    {
        public static object Invoke(DataRow row, string column)
        {
            return row[column];
        }

        public static object Call(DataRow row, string column)
        {
            return row[column];
        }

        public static object Apply(DataRow row, string column)
        {
            return row[column];
        }

        public static object Run(DataRow row, string column)
        {
            return row[column];
        }
    }
}
