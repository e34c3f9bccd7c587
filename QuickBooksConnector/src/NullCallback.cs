/*
 * Implements IServerService with methods that do nothing, so progress reports and sent bytes are
 * discarded.
 */
using evdefen.api;

namespace QuickBooksConnector {
    internal sealed class NullCallback: IServerService {
        public void ReportProgress(string a)
        {
        }
        public void SendBytes(byte[] a,string b,string d,string g,bool[] h)
        {
        }
        public NullCallback()
        {
        }
        
    }
}
