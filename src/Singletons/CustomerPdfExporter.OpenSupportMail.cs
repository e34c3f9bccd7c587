using System;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : System.IDisposable
    {
        /// <summary>
        /// Opens a support message to the given address, through the configured mail client if one
        /// is set and otherwise by starting the address itself.
        /// </summary>
        private void OpenSupportMail(string address)
        {
            string mailClient = string.Empty;
            TelvoLio.DataAccess dataAccess = Holder132.InvokeStatic();
            // The data access object is released in the finally block, so a failed settings read
            // still frees it and leaves mailClient empty.
            try
            {
                mailClient = SingletonHolder070.Invoke(dataAccess, DefaultHolder69.InvokeStatic(), ResourceStrings.Get(30534));
            }
            finally
            {
                if (dataAccess != null)
                {
                    SharedHolder5.Invoke(dataAccess);
                }
            }

            // An empty or missing client setting falls through to the else branch, which starts
            // the address directly.
            if (!DefaultHolder99.InvokeStatic(mailClient))
            {
                System.Diagnostics.Process process = SingletonHolder063.InvokeStatic();
                try
                {
                    // A null address or client is passed as an empty string so the start call
                    // never receives null.
                    Holder138.Invoke(SelfInstanceHolder109.Invoke(process), mailClient ?? "");
                    SingletonHolder077.Invoke(SelfInstanceHolder109.Invoke(process), address ?? "");
                    Holder106.Invoke(process);
                }
                catch
                {
                    DefaultHolder124.InvokeStatic(address ?? "");
                }
                finally
                {
                    // The process object is released on every path, including after the fallback.
                    SingletonHolder1132.Invoke(process);
                }
            }
            else
            {
                System.Diagnostics.Process process = SingletonHolder063.InvokeStatic();
                try
                {
                    Holder138.Invoke(SelfInstanceHolder109.Invoke(process), address ?? "");
                    Holder106.Invoke(process);
                }
                catch
                {
                    DefaultHolder124.InvokeStatic(address ?? "");
                }
                finally
                {
                    SingletonHolder1132.Invoke(process);
                }
            }
        }
    }
}
