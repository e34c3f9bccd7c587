using System.Data;

namespace Singletons
{
    /// <summary>
    /// The number of rows. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder0583
    {
        public static int Invoke(DataRowCollection rows)
        {
            return rows.Count;
        }

        public static int Call(DataRowCollection rows)
        {
            return rows.Count;
        }

        public static int CallOn(DataRowCollection rows)
        {
            return rows.Count;
        }

        public static int Get(DataRowCollection rows)
        {
            return rows.Count;
        }

        public static int Run(DataRowCollection rows)
        {
            return rows.Count;
        }
    }
}
