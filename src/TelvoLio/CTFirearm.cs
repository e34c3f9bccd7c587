/*
 * Builds one firearm transfer record as display strings: the firearm's description, a buyer, a
 * seller and a date, plus the names the firearm face sheet reads. One constructor loads everything
 * from the database by firearm id, and its flag sets the direction. On an acquisition the business
 * row is the buyer and the seller comes from the acquisition entry; on a disposition the business
 * is the seller and the buyer comes from the form records tied to the firearm. The other
 * constructor takes loaded models and always fills a disposition-shaped record with the store as
 * seller. Most upper-case properties read the lower-case fields.
 */
using TelvoLio.Models;
using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// The same string fields hold either direction of a transfer, so a buyer or seller may be the
    /// business itself or an outside party depending on which constructor and flag filled them.
    /// </summary>
    public class CTFirearm
    {
        /// <param name="acquire">If false, that means its a disposition</param>
        public CTFirearm(int fireid, bool acquire)
        {
            // Every query shares this one connection, which is closed when the block ends. Each
            // result is read through Rows[0], so any table used in the chosen direction must
            // return at least one row.
            using (var db = new DBConnect("telvolioConnectionString"))
            {
                // Row 0 of this table is the business: name, address parts and permit number. It
                // plays the buyer on an acquisition and the seller on a disposition.
                var dt = GlobalClass.GetFirearmsTable();
                // The LEFT JOINs keep the firearm row even when a type, manufacturer or model
                // lookup finds nothing; those columns then come back null, and ToString turns them
                // into empty strings.
                var ti = DBFunctions.GetData(db, "SELECT ft.fid AS firearmid,ti.barreldesc AS description,lm.manu AS manufacturer,lmm.model,ft.serialnumber,lft.firearmtype,ctft.ctfirearmtype,ti.barrellength,ti.pistoltype AS calibergauge,ft.trade_id FROM firearmtable ft LEFT JOIN typeinformation ti ON ti.typeid = ft.typeid LEFT JOIN lkup_manufacturers lm ON lm.idManufacturer = ti.manuid LEFT JOIN lkup_manufacturers_models lmm ON lmm.idModel = ti.typenumberid LEFT JOIN lkup_firearmtypes lft ON lft.idFirearmType = ti.typenumberid LEFT JOIN ctfirearmtype ctft ON ctft.firearmid = ft.fid WHERE ft.fid = @para_int_1", fireid, 0, "", "", "", false);
                // The form id is looked up in both directions but only feeds the disposition
                // queries below.
                this.Form4473Id = GlobalClass.Get4473Id(db, fireid);

                // On an acquisition dt2 and dt3 are empty tables. Every read of them sits in a
                // disposition branch, or behind a short-circuit on !acquire, so their missing rows
                // are never indexed.
                var dt2 = !acquire ? DBFunctions.GetData(db, "SELECT * FROM ct4473 WHERE f4473id = @para_int_1", this.Form4473Id, 0, "", "", "", false) : new DataTable();
                var dt3 = acquire ? new DataTable() : DBFunctions.GetData(db, "SELECT * FROM f4473 WHERE f4473id = @para_int_1", this.Form4473Id, 0, "", "", "", false);
                // The firearm query above holds no seller: an acquisition reads it from the book's acquisition entry.
                var acq = acquire ? DBFunctions.GetData(db, "SELECT acquiredate AS transactiondate, acquirename AS sellername, acquirestreet1 AS selleraddress1, acquirestreet2 AS selleraddress2, acquirecity AS sellercity, acquirestate AS sellerstate, acquirezip AS sellerzip, acquireffl AS b2permitnumber, sellerdob FROM firearms WHERE id = @para_int_1", fireid, 0, "", "", "", false) : new DataTable();

                // Read back from the row, so it matches fireid whenever the query found the
                // firearm.
                this.firearmid = Convert.ToInt32(ti.Rows[0]["firearmid"]);
                this.manufacturer = ti.Rows[0]["manufacturer"].ToString();
                this.model = ti.Rows[0]["model"].ToString();
                this.serialnumber = ti.Rows[0]["serialnumber"].ToString();
                this.firearmtype = ti.Rows[0]["firearmtype"].ToString();
                this.calibergauge = ti.Rows[0]["calibergauge"].ToString();
                this.description = ti.Rows[0]["description"].ToString();
                this.barrellength = ti.Rows[0]["barrellength"].ToString();
                // The CT type is looked up by the firearm type text, not by firearm id, and TOP(1)
                // takes the first match. At least one row must match, or Rows[0] throws; an empty
                // type queries with an empty string.
                this.ctfirearmtype = DBFunctions.GetData(db, "SELECT TOP(1) ctfirearmtype FROM ctfirearmtype WHERE firearmtype = @para_string_1", 0, 0, this.firearmtype, "", "", false).Rows[0]["ctfirearmtype"].ToString();

                // A disposition is dated now; an acquisition keeps its recorded date. Both use the
                // spelled-out month with an unpadded day.
                this.transactiondate = !acquire ? DateTime.Now.ToString("MMMM d, yyyy") : Convert.ToDateTime(acq.Rows[0]["transactiondate"]).ToString("MMMM d, yyyy");
                // Acquisitions name the business. For a disposition the name is first, middle and
                // last, with ", suffix" after the last name when one exists: A, B, C and Jr give
                // "A B C, Jr". An empty middle name leaves two spaces.
                this.buyername = acquire ? dt.Rows[0]["businessname"].ToString() : string.Format("{0} {1} {2}", dt3.Rows[0]["firstname"].ToString(), dt3.Rows[0]["middlename"].ToString(), string.IsNullOrEmpty(dt3.Rows[0]["suffix"].ToString()) ? dt3.Rows[0]["lastname"].ToString() : dt3.Rows[0]["lastname"].ToString() + ", " + dt3.Rows[0]["suffix"].ToString());
                // The business address includes address_two, after a comma, only when it is
                // non-empty; the form address is always street, city, then state and zip joined by
                // a space.
                this.buyeraddress = !acquire ? string.Format(dt3.Rows[0]["address"].ToString() + ", " + dt3.Rows[0]["city"].ToString() + ", " + dt3.Rows[0]["state"].ToString() + " " + dt3.Rows[0]["zipcode"].ToString()) : string.Format("{0}, {1}, {2} {3}", !string.IsNullOrEmpty(dt.Rows[0]["address_two"].ToString()) ? string.Format("{0}, {1}", dt.Rows[0]["address_one"].ToString(), dt.Rows[0]["address_two"].ToString()) : dt.Rows[0]["address_one"].ToString(), dt.Rows[0]["city"].ToString(), dt.Rows[0]["state"].ToString(), dt.Rows[0]["zip"].ToString());
                // Month, day and year of the birth date, with no padding, joined as month/day/year.
                // This differs from the long date format used in the form-based constructor.
                this.buyerdob = !acquire && dt3.Rows[0]["Date_of_Birth"] != DBNull.Value ? Convert.ToDateTime(dt3.Rows[0]["Date_of_Birth"]).ToString("M/d/yyyy") : string.Empty;
                // The birth state is preferred, and the birth country is used only when the state
                // is empty. Acquisitions leave this empty.
                this.buyerpob = acquire ? string.Empty : (!string.IsNullOrEmpty(dt3.Rows[0]["Birth_State"].ToString()) ? dt3.Rows[0]["Birth_State"].ToString() : dt3.Rows[0]["Birth_Country"].ToString());
                // The business permit on an acquisition; on a disposition, the permit from the CT
                // form row.
                this.buyerpermit = acquire ? dt.Rows[0]["permitnumber"].ToString() : dt2.Rows[0]["PermitNumber"].ToString();
                this.sellername = acquire ? acq.Rows[0]["sellername"].ToString() : dt.Rows[0]["businessname"].ToString();
                // Built the same way as the business form of buyeraddress, with the optional
                // second line included only when present.
                this.selleraddress = !acquire ? string.Format("{0}, {1}, {2} {3}", !string.IsNullOrEmpty(dt.Rows[0]["address_two"].ToString()) ? string.Format("{0}, {1}", dt.Rows[0]["address_one"].ToString(), dt.Rows[0]["address_two"].ToString()) : dt.Rows[0]["address_one"].ToString(), dt.Rows[0]["city"].ToString(), dt.Rows[0]["state"].ToString(), dt.Rows[0]["zip"].ToString()) : string.Format("{0}, {1}, {2} {3}", !string.IsNullOrEmpty(acq.Rows[0]["selleraddress2"].ToString()) ? string.Format("{0}, {1}", acq.Rows[0]["selleraddress1"].ToString(), acq.Rows[0]["selleraddress2"].ToString()) : acq.Rows[0]["selleraddress1"].ToString(), acq.Rows[0]["sellercity"].ToString(), acq.Rows[0]["sellerstate"].ToString(), acq.Rows[0]["sellerzip"].ToString());
                this.sellerpermit = acquire ? acq.Rows[0]["b2permitnumber"].ToString() : dt.Rows[0]["permitnumber"].ToString();
                // The seller's address parts, from the same rows as selleraddress.
                this.AcquiredFromAddress = acquire ? acq.Rows[0]["selleraddress1"].ToString() : dt.Rows[0]["address_one"].ToString();
                this.AcquiredFromCity = acquire ? acq.Rows[0]["sellercity"].ToString() : dt.Rows[0]["city"].ToString();
                this.AcquiredFromState = acquire ? acq.Rows[0]["sellerstate"].ToString() : dt.Rows[0]["state"].ToString();
                this.AcquiredFromZip = acquire ? acq.Rows[0]["sellerzip"].ToString() : dt.Rows[0]["zip"].ToString();
                // An acquisition needs a seller birth date in its entry, since Convert.ToDateTime
                // cannot convert a null column. It uses the long format, unlike buyerdob.
                this.sellerdob = !acquire ? string.Empty : Convert.ToDateTime(acq.Rows[0]["sellerdob"]).ToString("MMMM d, yyyy");
            }
        }

        /// <summary>
        /// Fills a disposition-shaped record from models already in memory. The store is always the
        /// seller and the form models supply the buyer. Form4473Id is never set here, so it stays
        /// 0.
        /// </summary>
        public CTFirearm(TelvoLio.Models.CTTempFirearm_Model firearm, TelvoLio.Models.CT4473 ct4473, TelvoLio.Models.F4473 f4473)
        {
            TelvoLio.Models.Store_Model s = null;
            // The store is loaded through a short-lived DataAccess that is disposed before any
            // field is set. Everything after this point reads only the passed models and the store
            // object.
            using(TelvoLio.DataAccess dataAccess = new TelvoLio.DataAccess())
            {
                s = StoreController.GetStore(dataAccess);
            }

            this.firearmid = CTTempFirearmController.GetFirearmId(firearm);
            this.manufacturer = CTTempFirearmController.GetFirearmManufacturer(firearm);
            this.model = CTTempFirearmController.GetFirearmModel(firearm);
            this.serialnumber = CTTempFirearmController.GetFirearmSerialNumber(firearm);
            this.firearmtype = CTTempFirearmController.GetFirearmType(firearm);
            this.calibergauge = CTTempFirearmController.GetFirearmCaliber(firearm);
            this.description = CTTempFirearmController.GetFirearmDescription(firearm);
            // Always dated now, in the same long format as the first constructor.
            this.transactiondate = DateTime.Now.ToString("MMMM d, yyyy");
            this.ctfirearmtype = CTTempFirearmController.GetFirearmCTFirearmType(firearm);
            this.barrellength = CTTempFirearmController.GetFirearmBarrelLength(firearm);
            // The suffix, when present, follows the last name after a comma. An empty middle name
            // leaves a double space, as in the first constructor.
            this.buyername = !string.IsNullOrEmpty(F4473Controller.GetF4473Suffix(f4473)) ? $"{F4473Controller.GetF4473FirstName(f4473)} {F4473Controller.GetF4473MiddleName(f4473)} {F4473Controller.GetF4473LastName(f4473)}, {F4473Controller.GetF4473Suffix(f4473)}" : $"{F4473Controller.GetF4473FirstName(f4473)} {F4473Controller.GetF4473MiddleName(f4473)} {F4473Controller.GetF4473LastName(f4473)}";
            this.sellername = s.businessname;
            // Uses the long date format here, while the first constructor writes month/day/year.
            this.buyerdob = F4473Controller.GetF4473DOB(f4473).ToString("MMMM d, yyyy");
            this.sellerdob = string.Empty;
            this.buyeraddress = $"{F4473Controller.GetF4473Address(f4473)}, {F4473Controller.GetF4473City(f4473)}, {F4473Controller.GetF4473State(f4473)} {F4473Controller.GetF4473Zip(f4473)}";
            // The second address line and its comma appear only when im_addr2 is non-empty.
            this.selleraddress = !string.IsNullOrEmpty(s.im_addr2) ? $"{s.im_addr1}, {s.im_addr2}, {s.im_city}, {s.im_state} {s.im_zipcode}" : $"{s.im_addr1}, {s.im_city}, {s.im_state} {s.im_zipcode}";
            // The birth state wins, and the country is the fallback only when the state is empty.
            this.buyerpob = string.IsNullOrEmpty(F4473Controller.GetF4473BirthState(f4473)) ? F4473Controller.GetF4473BirthCountry(f4473) : F4473Controller.GetF4473BirthState(f4473);
            this.buyerpermit = CT4473Controller.GetCT4473PermitNumber(ct4473);
            this.sellerpermit = s.permitnumber;
            // The face-sheet source address is the store's first line only. im_addr2 is not
            // carried over, unlike in selleraddress.
            this.AcquiredFromAddress = s.im_addr1;
            this.AcquiredFromCity = s.im_city;
            this.AcquiredFromState = s.im_state;
            this.AcquiredFromZip = s.im_zipcode;
        }

        public int firearmid { get; set; }
        public string manufacturer { get; set; }
        public string model { get; set; }
        public string serialnumber { get; set; }
        public string firearmtype { get; set; }
        public string calibergauge { get; set; }
        public string description { get; set; }
        public string transactiondate { get; set; }
        public string ctfirearmtype { get; set; }
        public string barrellength { get; set; }
        public string buyername { get; set; }
        public string buyeraddress { get; set; }
        /// <summary>
        /// Set only by the database constructor, which also uses it to find the form rows.
        /// </summary>
        public int Form4473Id { get; set; }
        public string buyerdob { get; set; }
        public string buyerpob { get; set; }
        public string buyerpermit { get; set; }
        public string sellername { get; set; }
        public string selleraddress { get; set; }
        public string sellerpermit { get; set; }
        public string sellerdob { get; set; }

        // The names the firearm face sheet (CustomerPdfExporter.ExportFirearmForm) reads: the firearm and the
        // party it came from. The face sheet's own fields (importer, capacity, condition, cost, stock number,
        // notes) are not part of a transfer record and stay empty until set.
        public string Manufacturer { get { return manufacturer; } }
        public string Model { get { return model; } }
        public string SerialNo { get { return serialnumber; } }
        public string FirearmType { get { return firearmtype; } }
        public string CaliberGauge { get { return calibergauge; } }
        /// <summary>
        /// These follow the seller fields. On an acquisition they name the outside party the
        /// firearm came from; on a disposition they name the business. Being read-only, they change
        /// only when the lower-case fields change.
        /// </summary>
        public string AcquiredFrom { get { return sellername; } }
        public string AcquiredFromLicense { get { return sellerpermit; } }
        /// <summary>
        /// Settable, and filled by both constructors from the same source as the seller address.
        /// </summary>
        public string AcquiredFromAddress { get; set; }
        public string AcquiredFromCity { get; set; }
        public string AcquiredFromState { get; set; }
        public string AcquiredFromZip { get; set; }
        public string Importer { get; set; }
        public string CapacitySize { get; set; }
        public string Condition { get; set; }
        public string Cost { get; set; }
        public string StockNumber { get; set; }
        public string OtherNotes { get; set; }
    }
}
