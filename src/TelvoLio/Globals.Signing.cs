using System.Reflection;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>The 4473 reads of the signature window (CaptureSignature).</summary>
    public static partial class Globals
    {
        /// <summary>
        /// Fills the given record with the stored 4473 of this id (every property the model can write); the record
        /// stays as it was when there is no such 4473.
        /// </summary>
        public static void FillF4473(F4473 record, int id)
        {
            F4473 stored;
            using (DataAccess db = new DataAccess())
            {
                stored = db.GetF4473(id);
            }
            if (stored == null) return;
            foreach (PropertyInfo property in typeof(F4473).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(record, property.GetValue(stored));
            }
        }
    }
}
