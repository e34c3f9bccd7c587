using System;

namespace DataAccess
{
	/// <summary>
	/// One row of the acquisition and disposition book. The public property names are all
	/// lowercase, some with underscores, so that Dapper can match them to result columns by name.
	/// Renaming a property, or correcting a spelling such as discalibergague, stops that column
	/// from being filled without raising any error.
	/// </summary>
	internal sealed class FirearmEntry
	{
		/// <summary>
		/// Leaves every field at its default: ids at 0, flags false, strings null and dates
		/// DateTime.MinValue. Callers or the data mapper must fill in anything that matters.
		/// </summary>
		public FirearmEntry()
		{
		}

		/// <summary>
		/// Stays 0 on a new entry until a stored id is assigned. While it is 0, tempid is what
		/// tells unsaved entries apart.
		/// </summary>
		private int _id;

		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		/// <summary>
		///    Flag for if the firearm was made in house or not
		/// </summary>
		private bool _inhouse;

		/// <summary>
		/// Defaults to false. It is independent of manufactured and form2.
		/// </summary>
		public bool inhouse
		{
			get
			{
				return this._inhouse;
			}
			set
			{
				this._inhouse = value;
			}
		}

		/// <summary>
		///    if this product is on a list of item that needs a 
		///    special process to be completed
		/// </summary>
		private bool _reqProcess;

		public bool req_process
		{
			get
			{
				return this._reqProcess;
			}
			set
			{
				this._reqProcess = value;
			}
		}

		/// <summary>
		///    if this item has been disposed of
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// This flag is held apart from dispositiondate and the other disposition fields. Nothing
		/// here keeps them consistent, so setting one does not change the other.
		/// </summary>
		public bool disposed
		{
			get
			{
				return this._disposed;
			}
			set
			{
				this._disposed = value;
			}
		}

		#region Acquire info

		/// <summary>
		///     Manufacturer's Name as recorded on the license
		/// </summary>
		private string _manufacturer;

		public string manufacturer
		{
			get
			{
				return this._manufacturer;
			}
			set
			{
				this._manufacturer = value;
			}
		}

		/// <summary>
		///     Manufacturer's Importer's Name as recorded on the license
		/// </summary>
		private string _importer;

		public string importer
		{
			get
			{
				return this._importer;
			}
			set
			{
				this._importer = value;
			}
		}

		/// <summary>
		///     Manufacturer's Country of Origin as recorded on the license
		/// </summary>
		private string _coo;

		public string coo
		{
			get
			{
				return this._coo;
			}
			set
			{
				this._coo = value;
			}
		}

		/// <summary>
		///     Manufacturer's FFL number as recorded on the license
		/// </summary>
		private string _manufacturerFfl;

		public string manufacturerffl
		{
			get
			{
				return this._manufacturerFfl;
			}
			set
			{
				this._manufacturerFfl = value;
			}
		}

		/// <summary>
		///     Model the way the manufacurer wrote it
		/// </summary>
		private string _model;

		public string model
		{
			get
			{
				return this._model;
			}
			set
			{
				this._model = value;
			}
		}

		/// <summary>
		///     Serial number as labelled by the manufacturer
		/// </summary>
		private string _serialNumber;

		public string serialnumber
		{
			get
			{
				return this._serialNumber;
			}
			set
			{
				this._serialNumber = value;
			}
		}

		/// <summary>
		///     The type of item as written on the license
		/// </summary>
		private string _firearmType;

		/// <summary>
		/// The acquisition-side type. disfirearmtype holds the disposition-side value separately.
		/// </summary>
		public string firearmtype
		{
			get
			{
				return this._firearmType;
			}
			set
			{
				this._firearmType = value;
			}
		}

		/// <summary>
		///     The caliber / gague written as on the license
		/// </summary>
		private string _caliberGauge;

		/// <summary>
		/// The acquisition-side caliber. discalibergague holds the disposition-side value, and the
		/// two are never synchronised.
		/// </summary>
		public string calibergauge
		{
			get
			{
				return this._caliberGauge;
			}
			set
			{
				this._caliberGauge = value;
			}
		}

		/// <summary>
		///     Date the item was bought for
		/// </summary>
		private DateTime _acquireDate;

		/// <summary>
		/// DateTime is a value type, so an entry that never had this set holds DateTime.MinValue,
		/// not null. Treat that value as "not entered" when reading or showing it.
		/// </summary>
		public DateTime acquiredate
		{
			get
			{
				return this._acquireDate;
			}
			set
			{
				this._acquireDate = value;
			}
		}

		/// <summary>
		///     Date the item was manufactured
		/// </summary>
		private DateTime _buildDate;

		/// <summary>
		/// Like acquiredate, this defaults to DateTime.MinValue when no build date was assigned.
		/// </summary>
		public DateTime builddate
		{
			get
			{
				return this._buildDate;
			}
			set
			{
				this._buildDate = value;
			}
		}

		/// <summary>
		///     The Job used to built this item
		///     
		///     This is the job number used to manufacture this item
		///     Can be used with the job to see what was ordered
		///     And what can't be tracked
		/// </summary>
		private string _jobNumber;

		public string job_number
		{
			get
			{
				return this._jobNumber;
			}
			set
			{
				this._jobNumber = value;
			}
		}

		/// <summary>
		///     Purchase Order
		/// </summary>
		private string _purchaseOrder;

		public string purchase_order
		{
			get
			{
				return this._purchaseOrder;
			}
			set
			{
				this._purchaseOrder = value;
			}
		}

		/// <summary>
		///     Lot / Bulk shipment
		/// </summary>
		private string _lotNumber;

		public string lot_number
		{
			get
			{
				return this._lotNumber;
			}
			set
			{
				this._lotNumber = value;
			}
		}

		/// <summary>
		///     Whether the item is Manuf here or not
		/// </summary>
		private bool _manufactured;

		/// <summary>
		/// This is a separate flag from inhouse, and the class does not tie the two together. Each
		/// has to be set on its own.
		/// </summary>
		public bool manufactured
		{
			get
			{
				return this._manufactured;
			}
			set
			{
				this._manufactured = value;
			}
		}

		/// <summary>
		///     The Description shown on the FFL 4473
		/// </summary>
		private string _description;

		/// <summary>
		/// The acquisition-side description. dispositiondescription is kept separately, so editing
		/// one never changes the other.
		/// </summary>
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}

		/// <summary>
		///     Product Code 
		/// </summary>
		private string _sku;

		public string sku
		{
			get
			{
				return this._sku;
			}
			set
			{
				this._sku = value;
			}
		}

		/// <summary>
		///     The user who created this entry
		/// </summary>
		private int _creationUserId;

		/// <summary>
		/// Defaults to 0 when no user was recorded for the creation.
		/// </summary>
		public int creation_user_id
		{
			get
			{
				return this._creationUserId;
			}
			set
			{
				this._creationUserId = value;
			}
		}



		#endregion

		#region Acquired From Info

		/// <summary>
		///     Acquired from
		/// </summary>
		private string _acquireName;

		public string acquirename
		{
			get
			{
				return this._acquireName;
			}
			set
			{
				this._acquireName = value;
			}
		}

		/// <summary>
		///     Street 1
		/// </summary>
		private string _acquireStreet1;

		public string acquirestreet1
		{
			get
			{
				return this._acquireStreet1;
			}
			set
			{
				this._acquireStreet1 = value;
			}
		}

		/// <summary>
		///     Street 2
		/// </summary>
		private string _acquireStreet2;

		public string acquirestreet2
		{
			get
			{
				return this._acquireStreet2;
			}
			set
			{
				this._acquireStreet2 = value;
			}
		}

		/// <summary>
		///     City
		/// </summary>
		private string _acquireCity;

		public string acquirecity
		{
			get
			{
				return this._acquireCity;
			}
			set
			{
				this._acquireCity = value;
			}
		}

		/// <summary>
		///     State
		/// </summary>
		private string _acquireState;

		public string acquirestate
		{
			get
			{
				return this._acquireState;
			}
			set
			{
				this._acquireState = value;
			}
		}

		/// <summary>
		///     Zip
		/// </summary>
		private string _acquireZip;

		public string acquirezip
		{
			get
			{
				return this._acquireZip;
			}
			set
			{
				this._acquireZip = value;
			}
		}

		/// <summary>
		///     FFL Number
		/// </summary>
		private string _acquireFfl;

		public string acquireffl
		{
			get
			{
				return this._acquireFfl;
			}
			set
			{
				this._acquireFfl = value;
			}
		}

		/// <summary>
		///     Received Type
		/// </summary>
		private string _acquireType;

		public string acquiretype
		{
			get
			{
				return this._acquireType;
			}
			set
			{
				this._acquireType = value;
			}
		}



		#endregion

		#region Disposition to

		/// <summary>
		///     Date the item was disposed
		/// </summary>
		private string _dispositionDate;

		/// <summary>
		/// This is a string, unlike acquiredate and builddate. A missing disposition is therefore
		/// null, or whatever text was stored, rather than a default date. Comparing or sorting it
		/// as a date needs an explicit parse.
		/// </summary>
		public string dispositiondate
		{
			get
			{
				return this._dispositionDate;
			}
			set
			{
				this._dispositionDate = value;
			}
		}

		/// <summary>
		///     The name / bussiness name for the disposition 
		/// </summary>
		private string _dispositionName;

		public string dispositionname
		{
			get
			{
				return this._dispositionName;
			}
			set
			{
				this._dispositionName = value;
			}
		}

		/// <summary>
		///     The FFL number for the disposition 
		/// </summary>
		private string _dispositionFfl;

		public string dispositionffl
		{
			get
			{
				return this._dispositionFfl;
			}
			set
			{
				this._dispositionFfl = value;
			}
		}

		/// <summary>
		///     The FFL expiration for the disposition 
		/// </summary>
		private string _dispositionFflExp;

		/// <summary>
		/// Stored as free text rather than as a DateTime, so nothing checks the expiration against
		/// any date in this class.
		/// </summary>
		public string dispositionfflexp
		{
			get
			{
				return this._dispositionFflExp;
			}
			set
			{
				this._dispositionFflExp = value;
			}
		}

		/// <summary>
		///    Disposition Process
		/// </summary>
		private string _dispositionProcess;

		public string dispositionprocess
		{
			get
			{
				return this._dispositionProcess;
			}
			set
			{
				this._dispositionProcess = value;
			}
		}

		/// <summary>
		///    Disposition Processed SKU#
		/// </summary>
		private string _dispositionSku;

		public string dispositionsku
		{
			get
			{
				return this._dispositionSku;
			}
			set
			{
				this._dispositionSku = value;
			}
		}

		/// <summary>
		///     The caliber / gague written as on the license
		/// </summary>
		private string _disCaliberGauge;

		/// <summary>
		/// The spelling here is part of the name Dapper matches against, so it must stay the same
		/// as the column it is read from and written to.
		/// </summary>
		public string discalibergague
		{
			get
			{
				return this._disCaliberGauge;
			}
			set
			{
				this._disCaliberGauge = value;
			}
		}

		/// <summary>
		///     The type of item as written on the license
		/// </summary>
		private string _disFirearmType;

		public string disfirearmtype
		{
			get
			{
				return this._disFirearmType;
			}
			set
			{
				this._disFirearmType = value;
			}
		}

		/// <summary>
		///     The Description shown on the FFL 4473
		/// </summary>
		private string _dispositionDescription;

		public string dispositiondescription
		{
			get
			{
				return this._dispositionDescription;
			}
			set
			{
				this._dispositionDescription = value;
			}
		}

		/// <summary>
		///     The packing slip id
		/// </summary>
		private string _disPackingSlip;

		public string dispackingslip
		{
			get
			{
				return this._disPackingSlip;
			}
			set
			{
				this._disPackingSlip = value;
			}
		}

		/// <summary>
		///     The user who disposed this entry
		/// </summary>
		private int _disposeUserId;

		/// <summary>
		/// Defaults to 0 when no user was recorded for the disposition, for example on entries that
		/// are still on hand.
		/// </summary>
		public int dispose_user_id
		{
			get
			{
				return this._disposeUserId;
			}
			set
			{
				this._disposeUserId = value;
			}
		}

		#endregion

		/// <summary>
		///     unique id to represent this record 
		///     until it is blessed by a real id
		/// </summary>
		private int _tempId;

		/// <summary>
		/// Only meaningful while id is still 0. Two unsaved entries with the same tempid cannot be
		/// told apart, so each one needs a different value.
		/// </summary>
		public int tempid
		{
			get
			{
				return this._tempId;
			}
			set
			{
				this._tempId = value;
			}
		}

		/// <summary>
		/// Remains 0 when no parent is set. Since 0 is also the unset id, a parent_id of 0 means
		/// "no parent" rather than a link to a record.
		/// </summary>
		private int _parentId;

		/// <summary>
		///     The parent id for this firearm
		///     
		///     If this item was archived for what ever reason, this is the 
		///     id of this firearm for later reference
		///     
		///     This is used when if the firearm went to another reciever
		///     and got disposed of via manufacture or dispose firearm
		///     as valid records to disposed
		/// </summary>
		public int parent_id
		{
			get
			{
				return this._parentId;
			}
			set
			{
				this._parentId = value;
			}
		}

		/// <summary>
		///     boolean 1 / 0 of the voided state
		///     
		///     This indicates if this record has been voided out of 
		///     the acquire / manufactured / disposed state
		///     
		///     This also triggers that this firearm is not to be listed as
		///     on hand
		/// </summary>
		private bool _voided;

		/// <summary>
		/// Voided and deleted are separate flags that default to false. This class does not enforce
		/// either one, so code that lists items as on hand has to check both.
		/// </summary>
		public bool voided
		{
			get
			{
				return this._voided;
			}
			set
			{
				this._voided = value;
			}
		}

		/// <summary>
		///     state to denote if the form has been deleted in error
		/// </summary>
		private bool _deleted;

		/// <summary>
		/// Independent of voided. An entry can carry either flag, both, or neither.
		/// </summary>
		public bool deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				this._deleted = value;
			}
		}

		/// <summary>
		/// Is this item a scrap or salvagable item
		/// </summary>
		private bool _scrap;

		/// <summary>
		/// Defaults to false. The class does not link it to disposed or to any of the disposition
		/// fields.
		/// </summary>
		public bool scrap
		{
			get
			{
				return this._scrap;
			}
			set
			{
				this._scrap = value;
			}
		}

		/// <summary>
		///     Is this a form 2 item
		///     
		///     Acquired from, used internally or otherwise in the shop
		/// </summary>
		private bool _form2;

		/// <summary>
		/// Defaults to false. It is kept separately from inhouse and manufactured.
		/// </summary>
		public bool form2
		{
			get
			{
				return this._form2;
			}
			set
			{
				this._form2 = value;
			}
		}

		/// <summary>
		/// Comments the user has on the item
		/// </summary>
		private string _userComment;

		public string user_comment
		{
			get
			{
				return this._userComment;
			}
			set
			{
				this._userComment = value;
			}
		}


		/// <summary>
		/// Name of the user
		/// </summary>
		private string _userName;

		/// <summary>
		/// A plain text name that is stored alongside the entry. It is not derived from
		/// creation_user_id or dispose_user_id.
		/// </summary>
		public string user_name
		{
			get
			{
				return this._userName;
			}
			set
			{
				this._userName = value;
			}
		}

		/// <summary>
		/// Has no stated meaning in this class. It defaults to DateTime.MinValue until it is
		/// assigned.
		/// </summary>
		private DateTime _actionDate;

		public DateTime action_date
		{
			get
			{
				return this._actionDate;
			}
			set
			{
				this._actionDate = value;
			}
		}
	}
}
