/*
 * A LicenseProvider that, at runtime, wraps any saved license key and copies it onto the
 * connection; otherwise it reads a key and saves it into the license context.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;

namespace System.Data.CData.QuickBooks {
  sealed class QuickBooksConnectionExtraValues : LicenseProvider {
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
      if (context == null)
        return null;
      int a = 0;
      QuickBooksConnector.EncodedLicense b = null;
      if (context.UsageMode == LicenseUsageMode.Runtime) {
        string savedKey = context.GetSavedLicenseKey(type, null);
        if (savedKey != null) {
          // The key is null-terminated before encoding; the cast throws for any instance that is
          // not a QuickBooksConnection.
          b = new QuickBooksConnector.EncodedLicense(Encoding.Default.GetBytes(savedKey + "\0"));
          ((QuickBooksConnection)instance).RuntimeLicense = savedKey;
        }
        if (b != null)
          return b;
      }
      if (b == null) {
        string a0 = null;
        // Read failures are swallowed, leaving a0 null so nothing is saved.
        try {
          a0 = QuickBooksConnector.LicenseKeyLoader.ReadLicenseKey(1, type, ref a);
        } catch (Exception) {
        }
        if (a0 != null)
          context.SetSavedLicenseKey(type, a0);
      }
      // This license is built from null, not from any key just read.
      return new QuickBooksConnector.EncodedLicense(null);
    }
  }
}
