/*
 * Holds one firearm entry as a plain mutable record covering identity, manufacture details,
 * acquisition source, disposition, status flags and the user and time of the last action. Every
 * property is a direct get/set over its own private field, with no validation, conversion or
 * events. Callers fill the object property by property after the parameterless constructor and
 * read it back the same way. The class is internal and sealed, so only code in this assembly can
 * use it and nothing can subclass it.
 */
using System;

namespace DataAccess
{
  internal sealed class FirearmRecord
  {
    /// <summary>
    /// Stays 0 until a caller sets it; the class never assigns it itself, so 0 is indistinguishable
    /// from an id that was never supplied.
    /// </summary>
    private int _id;

    private bool _inhouse;

    private bool _reqProcess;

    private bool _disposed;

    private string _manufacturer;

    private string _importer;

    private string _manufacturerFfl;

    private string _model;

    private string _serialNumber;

    private string _firearmType;

    private string _caliberGauge;

    /// <summary>
    /// DateTime is a value type, so an unset acquisition or build date reads as DateTime.MinValue
    /// rather than null, and this class alone cannot tell "unset" from that value.
    /// </summary>
    private DateTime _acquireDate;

    private DateTime _buildDate;

    private string _jobNumber;

    private string _purchaseOrder;

    private string _lotNumber;

    private bool _manufactured;

    private string _description;

    private string _sku;

    private int _creationUserId;

    private string _acquireName;

    private string _acquireStreet1;

    private string _acquireStreet2;

    private string _acquireCity;

    private string _acquireState;

    private string _acquireZip;

    private string _acquireFfl;

    private string _acquireType;

    /// <summary>
    /// Unlike the acquire and build dates, the disposition date and _dispositionFflExp are strings,
    /// so any text is accepted without parsing and an unset value is null.
    /// </summary>
    private string _dispositionDate;

    private string _dispositionName;

    private string _dispositionFfl;

    private string _dispositionFflExp;

    private string _dispositionProcess;

    private string _dispositionSku;

    private string _disFirearmType;

    private string _dispositionDescription;

    private string _disPackingSlip;

    private int _disposeUserId;

    /// <summary>
    /// Plain integers that default to 0; nothing here links _parentId to another record or checks
    /// its value.
    /// </summary>
    private int _tempId;

    private int _parentId;

    /// <summary>
    /// _voided, _deleted and _scrap, like _disposed, are independent flags; the class allows any
    /// combination to be true at once, so callers must enforce any rule between them.
    /// </summary>
    private bool _voided;

    private bool _deleted;

    private bool _scrap;

    private bool _form2;

    private string _userComment;

    private string _userName;

    /// <summary>
    /// Like the other DateTime fields, it defaults to DateTime.MinValue until a caller sets it.
    /// </summary>
    private DateTime _actionDate;

    /// <summary>
    /// Leaves every field at its default: strings null, ints 0, flags false and dates
    /// DateTime.MinValue. A new record is therefore empty until callers set its properties.
    /// </summary>
    public FirearmRecord()
    {
    }

    /// <summary>
    /// Property names use lowercase and underscores, unlike their fields. Any code that reads or
    /// writes these members by name must use the property spelling, not the field spelling.
    /// </summary>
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
    /// Setting this flag does not touch any disposition field, so callers alone keep the flag and
    /// those fields consistent.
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
    /// This property is named mporter while its backing field is _importer; lookups by member name
    /// must use mporter.
    /// </summary>
    public string mporter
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
    /// The setter stores the value unchanged, including its DateTimeKind, so time-zone handling is
    /// left to whoever sets it.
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

    /// <summary>
    /// Returns the stored string as is; because no date parsing happens here, a malformed value
    /// only surfaces where a caller converts it.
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
    /// Like creation_user_id, this defaults to 0, and nothing here checks that either value refers
    /// to an existing user.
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
    /// Because DateTime is a struct, the getter returns a copy, so changing the stored time
    /// requires the setter.
    /// </summary>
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
