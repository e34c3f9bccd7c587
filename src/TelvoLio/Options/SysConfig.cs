using System;

namespace TelvoLio.Options
{
    /// <summary>Names of the e-mail settings in the configuration table: kept in a table that is not shipped.</summary>
    public static class SysConfig
    {
        public static string EmailSmtp { get { return Hidden("EmailSmtp"); } }
        public static string EmailPort { get { return Hidden("EmailPort"); } }
        public static string EmailOn { get { return Hidden("EmailOn"); } }
        public static string EmailPassword { get { return Hidden("EmailPassword"); } }
        public static string EmailSenderName { get { return Hidden("EmailSenderName"); } }

        private static string Hidden(string name)
        {
            throw new NotSupportedException("hidden table SysConfig is not shipped (index " + name + ")");
        }
    }
}
