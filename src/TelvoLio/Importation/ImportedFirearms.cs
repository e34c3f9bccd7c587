/*
 * A plain, mutable record of one imported firearm that holds its acquisition details, its
 * disposition details and a final block of tracking values. Each value sits in a private field
 * exposed through a public get/set property whose getter returns the field and whose setter stores
 * the value unchanged. No validation, conversion or cross-field logic exists, so a caller creates
 * an empty instance and fills whichever properties it needs. The instance keeps no state outside
 * its own fields.
 */
using System;

namespace TelvoLio.Importation
{
    /// <summary>
    /// Neither Equals nor GetHashCode is overridden, so two instances holding identical values
    /// still compare unequal. Because the class is mutable, every holder of a shared instance sees
    /// changes made through any setter.
    /// </summary>
    public class ImportedFirearms
    {
        /// <summary>
        /// An int field, so it reads 0 until a caller assigns it; nothing in this class generates
        /// or reserves ids.
        /// </summary>
        private int _id;
        private string _manufacturer;
        private string _importer;
        private string _model;
        private string _serialnumber;
        private string _firearmtype;
        private string _calibergauge;
        private string _description;
        private string _sku;
        /// <summary>
        /// A DateTime field that was never set holds default(DateTime), which is DateTime.MinValue,
        /// not null.
        /// </summary>
        private DateTime _acquiredate;
        private string _acquirename;
        private string _street;
        private string _city;
        private string _state;
        private string _postalcode;
        private string _country;
        private string _countryoforigin;
        private string _import_permit;
        private string _acquiretype;
        /// <summary>
        /// Like the acquisition date, this holds DateTime.MinValue until set, so a record with no
        /// disposition cannot be told apart from one explicitly given DateTime.MinValue.
        /// </summary>
        private DateTime _dispositiondate;
        private string _dispositionname;
        /// <summary>
        /// This field and the next are capitalised unlike every other field here, and their
        /// properties match that casing, so code that looks members up by exact, case-sensitive
        /// name must use Name and Department.
        /// </summary>
        private string _Name;
        private string _Department;
        private string _dispositionstreet1;
        private string _dispositionstreet2;
        private string _dispositioncity;
        private string _dispositionstate;
        private string _dispositionzip;
        private string _dispositionnumber;
        private string _dispositionffl;
        private string _dispositiontype;


        /// <summary>
        /// Assigns nothing, so a new instance starts with all strings null, both ints 0, the bool
        /// false and all three DateTimes at DateTime.MinValue.
        /// </summary>
        public ImportedFirearms()
        {
        }


        /// <summary>
        /// Accepts any int, including 0 and negatives, and performs no uniqueness check against
        /// other instances.
        /// </summary>
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }


        public string manufacturer
        {
            get
            {
                return _manufacturer;
            }
            set
            {
                _manufacturer = value;
            }
        }

        public string importer
        {
            get
            {
                return _importer;
            }
            set
            {
                _importer = value;
            }
        }

        public string model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }
        /// <summary>
        /// The value is stored exactly as given with no trimming or case change, so "AB12" and "
        /// AB12" are kept as different serial numbers.
        /// </summary>
        public string serialnumber
        {
            get
            {
                return _serialnumber;
            }
            set
            {
                _serialnumber = value;
            }
        }

        public string firearmtype
        {
            get
            {
                return _firearmtype;
            }
            set
            {
                _firearmtype = value;
            }
        }

        public string calibergauge
        {
            get
            {
                return _calibergauge;
            }
            set
            {
                _calibergauge = value;
            }
        }

        public string description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public string sku
        {
            get
            {
                return _sku;
            }
            set
            {
                _sku = value;
            }
        }
        /// <summary>
        /// The DateTime is stored as passed, keeping its Kind; no conversion between local time and
        /// UTC happens here.
        /// </summary>
        public DateTime acquiredate
        {
            get
            {
                return _acquiredate;
            }
            set
            {
                _acquiredate = value;
            }
        }
        public string acquirename
        {
            get
            {
                return _acquirename;
            }
            set
            {
                _acquirename = value;
            }
        }
        public string street
        {
            get
            {
                return _street;
            }
            set
            {
                _street = value;
            }
        }
        /// <summary>
        /// Acquisition address parts are independent strings; nothing enforces that city, state,
        /// postalcode and country are set together.
        /// </summary>
        public string city
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        public string state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        public string postalcode
        {
            get
            {
                return _postalcode;
            }
            set
            {
                _postalcode = value;
            }
        }

        public string country
        {
            get
            {
                return _country;
            }
            set
            {
                _country = value;
            }
        }

        public string countryoforigin
        {
            get
            {
                return _countryoforigin;
            }
            set
            {
                _countryoforigin = value;
            }
        }
        public string import_permit
        {
            get
            {
                return _import_permit;
            }
            set
            {
                _import_permit = value;
            }
        }

        public string acquiretype
        {
            get
            {
                return _acquiretype;
            }
            set
            {
                _acquiretype = value;
            }
        }

        /// <summary>
        /// Stores any DateTime, including one earlier than acquiredate, because the two dates are
        /// never compared.
        /// </summary>
        public DateTime dispositiondate
        {
            get
            {
                return _dispositiondate;
            }
            set
            {
                _dispositiondate = value;
            }
        }
        public string dispositionname
        {
            get
            {
                return _dispositionname;
            }
            set
            {
                _dispositionname = value;
            }
        }
        /// <summary>
        /// Separate storage from dispositionname; setting one leaves the other unchanged.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        public string Department
        {
            get
            {
                return _Department;
            }
            set
            {
                _Department = value;
            }
        }
        /// <summary>
        /// Disposition addresses have two street lines, while the acquisition side has a single
        /// street property, so mapping code must not pair them one-to-one.
        /// </summary>
        public string dispositionstreet1
        {
            get
            {
                return _dispositionstreet1;
            }
            set
            {
                _dispositionstreet1 = value;
            }
        }
        public string dispositionstreet2
        {
            get
            {
                return _dispositionstreet2;
            }
            set
            {
                _dispositionstreet2 = value;
            }
        }
        public string dispositioncity
        {
            get
            {
                return _dispositioncity;
            }
            set
            {
                _dispositioncity = value;
            }
        }
        public string dispositionstate
        {
            get
            {
                return _dispositionstate;
            }
            set
            {
                _dispositionstate = value;
            }
        }
        public string dispositionzip
        {
            get
            {
                return _dispositionzip;
            }
            set
            {
                _dispositionzip = value;
            }
        }
        public string dispositionnumber
        {
            get
            {
                return _dispositionnumber;
            }
            set
            {
                _dispositionnumber = value;
            }
        }
        /// <summary>
        /// Stored as free text; the setter does not check format or length.
        /// </summary>
        public string dispositionffl
        {
            get
            {
                return _dispositionffl;
            }
            set
            {
                _dispositionffl = value;
            }
        }
        public string dispositiontype
        {
            get
            {
                return _dispositiontype;
            }
            set
            {
                _dispositiontype = value;
            }
        }


        /// <summary>
        /// This second group of fields follows the same rules as the first: defaults until set and
        /// no checks on assignment.
        /// </summary>
        private int _tempid;
        private int _parent_id;
        private string _multiple;
        private bool _voided;
        private string _dros;
        private string _user_comment;
        private string _user_name;
        private DateTime _action_date;

        /// <summary>
        /// Independent of id; setting one never updates the other.
        /// </summary>
        public int tempid
        {
            get
            {
                return _tempid;
            }
            set
            {
                _tempid = value;
            }
        }

        /// <summary>
        /// Defaults to 0 and is not checked against any other instance's id, so it may point at a
        /// missing record or even equal this record's own id.
        /// </summary>
        public int parent_id
        {
            get
            {
                return _parent_id;
            }
            set
            {
                _parent_id = value;
            }
        }


        /// <summary>
        /// Held as a string rather than a bool or count, so any text, including null or empty, is
        /// accepted.
        /// </summary>
        public string multiple
        {
            get
            {
                return _multiple;
            }
            set
            {
                _multiple = value;
            }
        }

        /// <summary>
        /// Starts false, so a new record reads as not voided until a caller sets it; setting it
        /// true clears or changes no other field.
        /// </summary>
        public bool voided
        {
            get
            {
                return _voided;
            }
            set
            {
                _voided = value;
            }
        }

        public string dros
        {
            get
            {
                return _dros;
            }
            set
            {
                _dros = value;
            }
        }

        /// <summary>
        /// Free text; null, empty and very long values are all stored as given.
        /// </summary>
        public string user_comment
        {
            get
            {
                return _user_comment;
            }
            set
            {
                _user_comment = value;
            }
        }
        public string user_name
        {
            get
            {
                return _user_name;
            }
            set
            {
                _user_name = value;
            }
        }

        /// <summary>
        /// Not refreshed automatically when other properties change, so a caller that wants it to
        /// track edits must set it itself.
        /// </summary>
        public DateTime action_date
        {
            get
            {
                return _action_date;
            }
            set
            {
                _action_date = value;
            }
        }



    }
}
