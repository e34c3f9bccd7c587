namespace TelvoLio.NFA
{
    /// <summary>
    /// Checks the NFA details of a vendor (the employer identification number and the business
    /// structure asked for by ExtraVendorInfoDialog) and stores them on the vendor's NFA record.
    /// </summary>
    internal sealed class Members
    {
        public static readonly Members Instance = new Members();

        private Members()
        {
        }

        /// <summary>
        /// True when the EIN has nine digits, a structure is chosen and the vendor's NFA record
        /// took both values.
        /// </summary>
        public bool isEINValid(DBConnect db, int vendorID, string ein, string structure)
        {
            string digits = string.Empty;
            foreach (char c in ein ?? string.Empty)
            {
                if (char.IsDigit(c))
                {
                    digits += c;
                }
            }
            if (digits.Length != 9 || string.IsNullOrEmpty(structure))
            {
                return false;
            }
            return db.UpdateNFAVendorInfo(vendorID, ein, structure);
        }
    }
}
