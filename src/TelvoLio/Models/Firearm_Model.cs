/*
 * Holds one firearm record as settable properties with no behavior of its own: identifying and
 * descriptive fields, a block of acquisition details, a parallel block of disposition details, and
 * integer fields linking to other records. Being partial, the class can gain members from other
 * declarations.
 */
using System;

namespace TelvoLio.Models
{
    public partial class Firearm_Model
    {
        public int id { get; set; }
        public string manufacturer { get; set; }
        public string importer { get; set; }
        public string coo { get; set; }
        public string model { get; set; }
        public string serialnumber { get; set; }
        public string firearmtype { get; set; }
        public string calibergauge { get; set; }
        public string description { get; set; }
        public string sku { get; set; }
        /// <summary>
        /// DateTime is a non-nullable value type, so an unset date reads as DateTime.MinValue
        /// rather than null. The same holds for dispositiondate, last_inventory and sellerdob.
        /// </summary>
        public DateTime acquiredate { get; set; }
        public string acquirename { get; set; }
        public string acquirestreet1 { get; set; }
        public string acquirestreet2 { get; set; }
        public string acquirecity { get; set; }
        public string acquirestate { get; set; }
        public string acquirezip { get; set; }
        public string acquireffl { get; set; }
        public string acquiretype { get; set; }
        /// <summary>
        /// The disposition fields mirror the acquisition fields and add dispositionnumber.
        /// </summary>
        public DateTime dispositiondate { get; set; }
        public string dispositionname { get; set; }
        public string dispositionstreet1 { get; set; }
        public string dispositionstreet2 { get; set; }
        public string dispositioncity { get; set; }
        public string dispositionstate { get; set; }
        public string dispositionzip { get; set; }
        public string dispositionnumber { get; set; }
        public string dispositionffl { get; set; }
        public string dispositiontype { get; set; }
        public int tempid { get; set; }
        /// <summary>
        /// Integer links such as parent_id, event_id, user_id and nfa_form_id read as 0 when never
        /// assigned.
        /// </summary>
        public int parent_id { get; set; }
        public string multiple { get; set; }
        /// <summary>
        /// multiple and voided are strings rather than bools, so nothing here limits their values.
        /// </summary>
        public string voided { get; set; }
        public int event_id { get; set; }
        public int user_id { get; set; }
        public int deleted { get; set; }
        public string dros { get; set; }
        public int nfa_form_id { get; set; }
        public string cflc { get; set; }
        public DateTime last_inventory { get; set; }
        public string barrellength { get; set; }
        public string ppnumber { get; set; }
        public DateTime sellerdob { get; set; }
    }

}
