// Stand-in for Microsoft.SqlServer.Management.Smo.Server (SMO; see the project file for why): the instance that
// backups and restores run on.
using System;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection ?? throw new ArgumentNullException(nameof(serverConnection));
        }

        public Server(string serverName) : this(new ServerConnection(serverName))
        {
        }

        public ServerConnection ConnectionContext { get; private set; }

        public string Name
        {
            get { return ConnectionContext.ServerInstance; }
        }
    }
}
