using System.Runtime.InteropServices;

namespace QuickBooksConnector
{
    /// <summary>
    /// The point-of-sale request processor, a COM server installed with QuickBooks on Windows. It is not
    /// part of this provider: creating it fails as creating an unregistered COM class does
    /// (REGDB_E_CLASSNOTREG), and the session records the error. Connections then go through the
    /// Remote Connector (the URL connection property).
    /// </summary>
    internal class RequestProcessorCom
    {
        public RequestProcessorCom()
        {
            throw new COMException("The point-of-sale request processor is not installed on this machine (class not registered).", unchecked((int)0x80040154));
        }
    }
}
