/*
 * Holds one checked-out firearm record as nine private fields, each read and written unchanged
 * through a matching public property, with no checks or derived values.
 */
using System;

public class CheckedOutFirearms
{
    private string _serialNumber;

    private string _manufacturer;

    private string _importer;

    private string _model;

    private string _firearmType;

    private string _caliberGauge;

    private string _description;

    /// <summary>
    /// A DateTime is a value type, so this holds DateTime.MinValue until set, while the string
    /// fields start as null.
    /// </summary>
    private DateTime _checkedOut;

    private string _userFullName;

    /// <summary>
    /// Leaves every field at its default, so callers fill the record through the setters, for
    /// example with an object initializer.
    /// </summary>
    public CheckedOutFirearms()
    {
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

    public string caliabergauge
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

    public DateTime checkedout
    {
        get
        {
            return this._checkedOut;
        }
        // Stores the value as given and keeps its DateTimeKind; nothing here converts it to local
        // or UTC time.
        set
        {
            this._checkedOut = value;
        }
    }

    public string user_fullname
    {
        get
        {
            return this._userFullName;
        }
        set
        {
            this._userFullName = value;
        }
    }
}
