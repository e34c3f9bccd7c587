// Stand-in for enums of EASendMail (SMTP component, not served here).
using System;

namespace EASendMail
{
    public enum ServerProtocol
    {
        SMTP
    }

    public enum SmtpConnectType
    {
        ConnectNormal,
        ConnectSSLAuto,
        ConnectSTARTTLS,
        ConnectTryTLS
    }

    [Flags]
    public enum DeliveryNotificationOptions
    {
        None = 0,
        OnSuccess = 1,
        OnFailure = 2,
        Delay = 4,
        Never = 134217728
    }
}
