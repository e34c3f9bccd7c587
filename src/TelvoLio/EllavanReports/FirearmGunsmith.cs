/*
 * Holds one firearm record as a flat set of settable properties, with no behavior or validation:
 * the acquisition party and address, the item's own details, the disposition party and address,
 * and a user comment, user name and action date.
 */
using System;

namespace TelvoLio.EllavanReports
{
    public class FirearmGunsmith
    {
        public string acquirecity { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a record that never sets it holds DateTime.MinValue instead
        /// of null.
        /// </summary>
        public DateTime acquiredate { get; set; }
        public string acquireffl { get; set; }
        public string acquirename { get; set; }
        public string acquirestate { get; set; }
        public string acquirestreet1 { get; set; }
        public string acquirestreet2 { get; set; }
        public string acquiretype { get; set; }
        public string acquirezip { get; set; }
        public string calibergauge { get; set; }
        public string description { get; set; }
        public string dispositioncity { get; set; }
        /// <summary>
        /// A record with no disposition still carries DateTime.MinValue here, so a missing date
        /// can't be told apart by nullness.
        /// </summary>
        public DateTime dispositiondate { get; set; }
        public string dispositionffl { get; set; }
        public string dispositionname { get; set; }
        public string dispositionnumber { get; set; }
        public string dispositionstate { get; set; }
        public string dispositionstreet1 { get; set; }
        public string dispositionstreet2 { get; set; }
        public string dispositiontype { get; set; }
        public string dispositionzip { get; set; }
        public string firearmtype { get; set; }
        /// <summary>
        /// Defaults to 0; parent_id below is a string, so matching it against this id needs a
        /// conversion.
        /// </summary>
        public int id { get; set; }
        public string importer { get; set; }
        public string manufacturer { get; set; }
        public string model { get; set; }
        public string multiple { get; set; }
        public string parent_id { get; set; }
        public string serialnumber { get; set; }
        public string sku { get; set; }
        public int tempid { get; set; }
        /// <summary>
        /// Defaults to false, so a new record counts as not voided until this is set.
        /// </summary>
        public bool voided { get; set; }
        public string coo { get; set; }
        public string user_comment { get; set; }
        public string user_name { get; set; }
        /// <summary>
        /// Also defaults to DateTime.MinValue when unset.
        /// </summary>
        public DateTime action_date { get; set; }
    }
}
