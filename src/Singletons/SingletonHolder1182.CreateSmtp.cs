// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder1182
    {
        public static TelvoLio.Mail.SMTP Invoke() { return new TelvoLio.Mail.SMTP(); }
    }
}
