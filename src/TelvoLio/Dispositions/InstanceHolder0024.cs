using System.Data;

namespace TelvoLio.Dispositions
{
    // Helper call: the record of the NFA form chosen in the Form 3 disposition window's list (NFA_Forms, by id), whose
    // firearms the window lists beside it.
    internal static partial class InstanceHolder0024
    {
        public static DataTable Invoke(DBConnect db, int formId) => db.Select("SELECT * FROM dbo.[NFA_Forms] WHERE [id] = @para_int_1", formId, 0, "", "", "", false);
    }
}
