// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1182
    {
        public static TelvoLio.Mail.SMTP Invoke() { return new TelvoLio.Mail.SMTP(); }
    }
}
