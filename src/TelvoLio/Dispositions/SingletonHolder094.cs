using System;

namespace TelvoLio.Dispositions
{
    // Helper call: updates a vendor's record from a checked licence (DBConnect.UpdateVendor).
    internal static partial class SingletonHolder094
    {
        public static int Invoke(DBConnect db, int vendorId, string name, string street1, string street2, string city, string state, string zip, string phone, string fflNumber, DateTime expirationDate, DateTime verifiedDate) => db.UpdateVendor(vendorId, name, street1, street2, city, state, zip, phone, fflNumber, expirationDate, verifiedDate);
    }
}
