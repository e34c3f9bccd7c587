/*
 * Carries one record as a flat set of public auto-properties with no behaviour of its own: a group
 * of acquire fields, a mirrored group of disposition fields, item details, identifiers, and a
 * trailing group of user comment, user name and action date.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using TelvoLio.Utility;

public class StandardEllavan
{
    public string  acquirecity { get; set;}
    /// <summary>
    /// Being a non-nullable DateTime, an unset date reads as DateTime.MinValue rather than null;
    /// the same holds for dispositiondate and action_date.
    /// </summary>
    public DateTime acquiredate { get; set;}
    public string  acquireffl { get; set;}
    public string  acquirename { get; set;}
    public string  acquirestate { get; set;}
    public string  acquirestreet1 { get; set;}
    public string  acquirestreet2 { get; set;}
    public string  acquiretype { get; set;}
    public string  acquirezip { get; set;}
    public string  calibergauge { get; set;}
    public string  description { get; set;}
    public string  dispositioncity { get; set;}
    public DateTime dispositiondate { get; set;}
    public string  dispositionffl { get; set;}
    public string  dispositionname { get; set;}
    public string Name { get; set; }
    public string Department { get; set; }
    public string  dispositionnumber { get; set;}
    public string  dispositionstate { get; set;}
    public string  dispositionstreet1 { get; set;}
    public string  dispositionstreet2 { get; set;}
    public string  dispositiontype { get; set;}
    public string  dispositionzip { get; set;}
    public string  firearmtype { get; set;}
    /// <summary>
    /// Integer fields such as Id, parent_id and tempid read as 0 when never assigned.
    /// </summary>
    public int     Id { get; set;}
    public string  importer { get; set;}
    public string  manufacturer { get; set;}
    public string  model { get; set;}
    public string  multiple { get; set;}
    public int     parent_id { get; set;}
    public string  serialnumber { get; set;}
    public string  Sku { get; set;}
    public int     tempid { get; set;}
    /// <summary>
    /// Defaults to false, so a new instance counts as not voided until set.
    /// </summary>
    public bool    voided { get; set;}


    public string CountryOfOrigin { get; set; }
    public string DealerRecordOfSale { get; set; }
    public string user_comment { get; set; }
    public string user_name { get; set; }
    public DateTime action_date { get; set; }
}
