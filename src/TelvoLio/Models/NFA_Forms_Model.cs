/*
 * Carries one form record as plain settable properties with no logic; int ids such as F4473_Id and
 * Vendor_Id read as 0 when unset.
 */
using System;

namespace TelvoLio.Models
{
    public partial class NFA_Forms_Model
    {
        public int id { get; set; }
        public int Form_Type { get; set; }
        public string Transferee { get; set; }
        public DateTime Date_Created { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date_Completed { get; set; }
        public string Form_Name { get; set; }
        public string Form_Path { get; set; }
        public int Status { get; set; }
        public int F4473_Id { get; set; }
        public string Firearm_Ids { get; set; }
        public int Vendor_Id { get; set; }
        public int FormNumber { get; set; }
    }
}
