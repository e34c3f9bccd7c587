using System;

namespace TelvoLio.Dispositions
{
    // Helper call: adds a vendor from a checked licence (DBConnect.InsertVendor).
    internal static partial class AmberTunnel
    {
        public static int Invoke(DBConnect db, string name, string street1, string street2, string city, string state, string zip, string phone, string fflNumber, DateTime expirationDate, DateTime verifiedDate, int tabsort) => db.InsertVendor(name, street1, street2, city, state, zip, phone, fflNumber, expirationDate, verifiedDate, tabsort);
    }
}
