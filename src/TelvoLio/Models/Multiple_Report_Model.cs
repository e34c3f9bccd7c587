/*
 * Holds one record's values as plain auto-properties with no logic or validation, so the code that
 * fills it decides which values get set; the class is declared partial.
 */
using System;

namespace TelvoLio.Models
{
    public partial class Multiple_Report_Model
    {

        public string Last_Name { get; set; }
        public string Full_Name { get; set; }
        public string Address { get; set; }
        public string Gender { get; set; }
        public string Id_Number { get; set; }
        public string Id_Type { get; set; }
        public string Id_IssuingAuthority { get; set; }
        public string POB { get; set; }
        public DateTime DOB { get; set; }
        public string FFL_Number { get; set; }
        public string Trade_Name { get; set; }
        public string Event_Data { get; set; }
        public string Leo_Name { get; set; }
        public string Leo_Address { get; set; }
        /// <summary>
        /// Nullable, unlike the int properties after it, so an unset value stays null instead of
        /// reading as 0.
        /// </summary>
        public int? Hispanic { get; set; }
        public int AI { get; set; }
        public int AA { get; set; }
        public int White { get; set; }
        public int Asian { get; set; }
        public int Islander { get; set; }
        public bool Previous_Multiple { get; set; }
        /// <summary>
        /// Nullable, while DOB and Disposition_Date are not; those two read as DateTime.MinValue
        /// until assigned.
        /// </summary>
        public DateTime? Previous_Date { get; set; }
        public DateTime Disposition_Date { get; set; }
        public string Additional_Info { get; set; }
        public string FFL_Name { get; set; }
    }
}
