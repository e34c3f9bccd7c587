/*
 * Holds one firearm record as plain settable properties with no logic: an acquisition block and a
 * matching disposition block (name, street, city, state, zip, FFL, type, date), plus descriptive
 * fields and record bookkeeping.
 */
using System;
using TelvoLio.Utility;

public class FirearmsSM
{
    /// <summary>
    /// The constructor sets nothing, so strings start null, ints at 0, voided at false and each
    /// DateTime at DateTime.MinValue until assigned.
    /// </summary>
    public FirearmsSM() { }
    public string acquirecity { get; set; }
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
    /// <summary>
    /// The disposition fields mirror the acquire fields one for one, and dispositionnumber is the
    /// only extra.
    /// </summary>
    public string dispositioncity { get; set; }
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
    public int RecordId { get; set; }
    public string importer { get; set; }
    public string manufacturer { get; set; }
    public string CountryOfOrigin { get; set; }
    public string model { get; set; }
    public string multiple { get; set;}
    public string parent_id { get; set; }
    public string serialnumber { get; set; }
    public string Sku { get; set; }
    public int tempid { get; set; }
    /// <summary>
    /// This is only a flag, and nothing in this class hides or removes a voided record.
    /// </summary>
    public bool voided { get; set; }
    public string user_comment { get; set; }
    public string user_name { get; set; }
    public DateTime action_date { get; set; }
}
