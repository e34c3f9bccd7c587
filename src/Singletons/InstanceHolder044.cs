using System.Data;

namespace Singletons
{
    /// <summary>
    /// The row at an index. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder044
    {
        public static DataRow Invoke(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        public static DataRow Call(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        public static DataRow Run(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        public static DataRow Apply(DataRowCollection rows, int index)
        {
            return rows[index];
        }
    }
}
