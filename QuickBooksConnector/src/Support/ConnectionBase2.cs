using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// The base of every QuickBooks component (QbConnection and its requests): timeout, listener,
    /// session and the Config("Name=Value") mechanism that hands each setting to ReadProperty.
    /// </summary>
    internal class ConnectionBase2 : EngineBase
    {
        /// <summary>Timeout in seconds (0: the default).</summary>
        protected internal int t;
        public ConnectionListener Listener;
        public object Session;

        public ConnectionBase2(object owner) : base(owner)
        {

        }

        /// <summary>
        /// Waits up to the given milliseconds on the component's lock object (the owner), letting
        /// the session's worker thread, which waits on the same lock, run meanwhile.
        /// </summary>
        public void Rz(int milliseconds)
        {
            System.Threading.Monitor.Wait(Owner, milliseconds);
        }

        /// <summary>Reports a status code and text to the listener.</summary>
        public virtual void ReportStatus(int code, string message)
        {
        }

        /// <summary>Sets or reads one configuration setting; unknown settings are refused with error 113.</summary>
        public virtual string Config(string setting)
        {
            return ReadProperty(new QbxmlMessage(setting));
        }

        public override string ResolveValue(string setting)
        {
            return Config(setting);
        }

        /// <summary>The settings every component knows: Timeout. Others are refused.</summary>
        protected internal virtual string ReadProperty(QbxmlMessage message)
        {
            if (message.Q("Timeout"))
            {
                if (message.pL())
                    return "" + t;
                t = message.pR();
                return "";
            }
            throw new QbErrorException(113, "Unknown configuration setting: " + message.GetName());
        }
    }
}
