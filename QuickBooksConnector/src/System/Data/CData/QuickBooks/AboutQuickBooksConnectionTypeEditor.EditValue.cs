/*
 * A design-time type editor whose EditValue passes its arguments to the base class's
 * ShowAboutDialog and returns that result.
 */
using System;
using System.ComponentModel;

namespace System.Data.CData.QuickBooks {
  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutQuickBooksConnectionTypeEditor : QuickBooksConnector.AboutEditorBase {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      object a = ShowAboutDialog(0, context, provider, value);
      return a;
    }
  }
}
