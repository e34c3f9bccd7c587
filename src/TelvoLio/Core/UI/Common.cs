using System.Net;

namespace TelvoLio.Core.UI
{
    /// <summary>Session values of the main window's news refresh (written from its callers).</summary>
    public static partial class Common
    {
        /// <summary>The connection to the maker's data service (DataQueryBuilder gives none: the service is not shipped).</summary>
        public static string ServiceConnection { get; private set; } = string.Empty;

        /// <summary>The signed-in user (Global._user_id).</summary>
        public static int UserId
        {
            get { return Global._user_id; }
        }

        public static void SetConnection(string connectionString)
        {
            ServiceConnection = connectionString ?? string.Empty;
        }

        /// <summary>
        /// Copies the message settings from the maker's data service into the local database. The service is not
        /// shipped and cannot be reached, so this fails as an unreachable service does.
        /// </summary>
        public static void UpdMessageSettings(DBConnect connection)
        {
            throw new WebException("The maker's data service is not available (message settings).", WebExceptionStatus.ConnectFailure);
        }
    }
}
