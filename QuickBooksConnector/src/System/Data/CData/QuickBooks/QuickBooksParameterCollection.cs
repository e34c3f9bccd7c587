/*
 * A parameter collection whose nested keyed list indexes parameters by name.
 */
using System.Collections.ObjectModel;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks {
public class QuickBooksParameterCollection : Mf {
  private sealed class MyCollection : KeyedCollection<string, QuickBooksParameter> {
    /// <summary>
    /// KeyedCollection rejects duplicate keys, so two parameters sharing a name cannot both be
    /// added.
    /// </summary>
    protected override string GetKeyForItem(QuickBooksParameter item) {
      string val = item.ParameterName;
      return val;
    }
  }
}

}
