// Singletons.ErrorReporter: the program's client of its maker's remote service (usage and error reports, the remote
// parameter and table reads, the training data download). That service cannot be had: every call is refused with a
// WebException, as when the service is out of reach (the callers catch it or check the Internet first).
using System;
using System.Data;
using System.Net;

namespace Singletons
{
    public class ErrorReporter : IDisposable
    {
        private static WebException Refused(string call)
        {
            return new WebException("The remote service is not available (" + call + ").", WebExceptionStatus.ConnectFailure);
        }

        public void Send(string name, int a, int b, string v1, string v2, string v3, string v4, string v5)
        {
            throw Refused("Send");
        }

        public void Report(string name, int a, int b, string v1, string v2)
        {
            throw Refused("Report");
        }

        public void Report(string name, int a, int b, string v1, string v2, string v3, string v4, string v5)
        {
            throw Refused("Report");
        }

        public string BuildMessage(string name, bool a, bool b, string v1, string v2)
        {
            throw Refused("BuildMessage");
        }

        public object GetParameter(string name)
        {
            throw Refused("GetParameter");
        }

        public DataTable GetDataTable(string name, int a, int b, string v1, string v2)
        {
            throw Refused("GetDataTable");
        }

        public DataTable ReadTable(string name, int a, int b, string database, string v1)
        {
            throw Refused("ReadTable");
        }

        public void Execute(string name, int a, int b, string database, string v1, int c)
        {
            throw Refused("Execute");
        }

        public DataTable DownloadGatheringTrainingData(string view, object userId, object storeId, string v1, string v2)
        {
            throw Refused("DownloadGatheringTrainingData");
        }

        public void Dispose()
        {
        }
    }
}
