/*
 * Holds one record of a license list as a plain property bag with no behavior: an integer id, text
 * fields for license parts, names, premise and mailing addresses, contact details and coordinates,
 * an integer Customer and a Last_Updated timestamp.
 */
using System;

namespace TelvoLio.Models
{
    // ============================================================
    // MODELS
    // ============================================================

    public class FFL_List_Model
    {
        public int id { get; set; }

        public string Lic_Regn { get; set; }
        public string Lic_Dist { get; set; }
        public string Lic_Cnty { get; set; }
        public string Lic_Type { get; set; }
        public string Lic_Xprdte { get; set; }
        public string Lic_Seqn { get; set; }
        public string License_Name { get; set; }
        public string Business_Name { get; set; }
        public string Premise_Street { get; set; }
        public string Premise_City { get; set; }
        public string Premise_State { get; set; }
        public string Premise_Zip_Code { get; set; }
        public string Mail_Street { get; set; }
        public string Mail_City { get; set; }
        public string Mail_State { get; set; }
        public string Mail_Zip_Code { get; set; }
        public string Voice_Phone { get; set; }
        public string Fax { get; set; }
        public string Hours { get; set; }
        public string Long { get; set; }
        public string Hand { get; set; }
        public string NICS { get; set; }
        public string Other { get; set; }
        /// <summary>
        /// Latitude and Longitude are kept as text, so any numeric use, such as distance math, must
        /// parse them first and handle blank or malformed values.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int Customer { get; set; }
        public string Expires { get; set; }
        public string Web { get; set; }
        /// <summary>
        /// DateTime is a value type, so a record whose timestamp was never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Last_Updated { get; set; }
    }
}
