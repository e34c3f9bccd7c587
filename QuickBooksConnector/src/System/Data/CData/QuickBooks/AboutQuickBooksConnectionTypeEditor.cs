/*
 * Supplies the fixed web address the designer's URI editor opens when the About property is
 * edited.
 */
using System;
using System.Drawing.Design;

namespace System.Data.CData.QuickBooks {
  public class AboutQuickBooksConnectionTypeEditor : UriEditor {
    protected override Uri InitialUrl {
      get { return(new Uri("http://www.provider.example/drivers/sql/ado/")); }
    }
  }
}
