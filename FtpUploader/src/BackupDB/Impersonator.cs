using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace BackupDB
{
    /// <summary>
    /// Runs the code inside its using block as another Windows account (user, domain, password);
    /// Dispose returns to the caller's own account.
    /// </summary>
    public sealed class Impersonator : IDisposable
    {
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        private WindowsImpersonationContext context;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        public Impersonator(string userName, string domainName, string password)
        {
            IntPtr token;
            if (!LogonUser(userName, domainName, password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out token))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            try
            {
                using (WindowsIdentity identity = new WindowsIdentity(token))
                {
                    context = identity.Impersonate();
                }
            }
            finally
            {
                CloseHandle(token);
            }
        }

        public void Dispose()
        {
            if (context != null)
            {
                context.Undo();
                context.Dispose();
                context = null;
            }
        }
    }
}
