using System.Data;

namespace Singletons
{
    /// <summary>
    /// The rows of a table. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder713
    {
        public static DataRowCollection Invoke(DataTable table)
        {
            return table.Rows;
        }

        public static DataRowCollection Call(DataTable table)
        {
            return table.Rows;
        }

        public static DataRowCollection CallOn(DataTable table)
        {
            return table.Rows;
        }

        public static DataRowCollection Run(DataTable table)
        {
            return table.Rows;
        }

        public static DataRowCollection Apply(DataTable table)
        {
            return table.Rows;
        }
    }
}
