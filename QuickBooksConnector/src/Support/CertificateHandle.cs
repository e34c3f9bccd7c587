using System;
using System.Security.Cryptography.X509Certificates;

namespace QuickBooksConnector
{
    /// <summary>
    /// A certificate taken from a store (SSLAcceptServerCertStore*): store type 0 the current
    /// user's store, 1 the machine's store, 2 a PFX file (the store is its path); the first
    /// certificate whose subject contains the given subject ("*" any).
    /// </summary>
    internal sealed class CertificateHandle
    {
        private readonly byte[] data;

        public CertificateHandle(int storeType, string store, string password, string subject)
        {
            X509Certificate2Collection certificates;
            if (storeType == 2)
            {
                certificates = new X509Certificate2Collection();
                certificates.Import(store, password, X509KeyStorageFlags.DefaultKeySet);
            }
            else
            {
                X509Store x509Store = new X509Store(string.IsNullOrEmpty(store) ? "MY" : store, storeType == 1 ? StoreLocation.LocalMachine : StoreLocation.CurrentUser);
                x509Store.Open(OpenFlags.ReadOnly);
                certificates = x509Store.Certificates;
                x509Store.Close();
            }
            foreach (X509Certificate2 certificate in certificates)
            {
                if (subject == "*" || string.IsNullOrEmpty(subject) || certificate.Subject.IndexOf(subject, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    data = certificate.RawData;
                    return;
                }
            }
            throw new QbException(280, "Certificate not found in the store: " + subject);
        }

        /// <summary>The certificate's encoded bytes.</summary>
        public byte[] r()
        {
            return data;
        }
    }
}
