/*
 * Models a named command parameter that can be built from a name with a DbType, a value, or a
 * source column. It can be copied through either a typed Clone or the ICloneable one.
 */
using System;
using System.Data;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks {

public class QuickBooksParameter : Mo, ICloneable {
  public QuickBooksParameter() : base() {
    // Every other constructor chains here, so the DbType is reset before any name, type or value
    // is assigned.
    ResetDbType();
  }

  public QuickBooksParameter(string name, DbType dbType) : this() {
    ParameterName = name;
    t = dbType;
  }

  public QuickBooksParameter(string name, object value) : this() {
    ParameterName = name;
    Value = value;
  }

  public QuickBooksParameter(string name, DbType dbType, string sourceColumn) : this(name, dbType) {
    SourceColumn = sourceColumn;
  }

  public override object RawValue { 
    get { 
      object val = base.RawValue;
      return val;
    } 
    set {
      base.RawValue = value;
    }
  }

  public virtual QuickBooksParameter Clone() {
    // The copy carries name, value, DbType and Direction; SourceColumn is not copied.
    QuickBooksParameter clone = new QuickBooksParameter(ParameterName, Value);
    clone.DbType = DbType;
    clone.Direction = Direction;
    return clone;
  }
  /// <summary>
  /// Returns the typed clone as object.
  /// </summary>
  object ICloneable.Clone() {
    object val = Clone();
    return val;
  }
}

}
