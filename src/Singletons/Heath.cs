using System.Data;

namespace Singletons
{
    /// <summary>
    /// The rights rows of a user.
    /// </summary>
    internal static class Heath
    {
        public static DataTable RunQuery(TelvoLio.DataAccess dataAccess, int userId, string privilege)
        {
            return dataAccess.Privilege(userId, privilege);
        }
    }
}
