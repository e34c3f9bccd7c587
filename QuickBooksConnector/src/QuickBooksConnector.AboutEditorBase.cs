using System;

namespace QuickBooksConnector
{
	// Type: QuickBooksConnector.AboutEditorBase
	// Baseclass: Drawing.Design.UITypeEditor
	// Interfaces: none
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutEditorBase : System.Drawing.Design.UITypeEditor
	{
		
		
		// Method: ShowAboutDialog
		// Returns: object
		// Params: nVersionID, context, provider, value
		public object ShowAboutDialog(
			int nVersionID, 
			System.ComponentModel.ITypeDescriptorContext context, 
			IServiceProvider provider, 
			object value)
		{
			int l0 = 0;    // int
			string l1 = null;    // string
			string l2;    // string
			char l3;    // char
			string l4;    // string
			object l5;    // object
			
			try
			{
				// If the loader throws, l1 stays null and l0 stays 0, giving code letter 'A'.
				l1 = LicenseKeyLoader.A(nVersionID, null, ref l0, ref l1, false);
			}
			catch (Exception )
			{
			}
			// Maps the count from the loader to a letter, for example 2 gives 'C'.
			l3 = (char)(0x41 + l0 );
			l4 = ("http://www.provider.example/about/?prod=RQN16A" + "&code=" );
			l4 = (((((l4 + l3) + "&bld=6121&nodeid=" ) + NodeIdProvider.Re() ) + "&sno=" ) + l1 );
			l2 = l4;
			// Opens the page with the shell's default handler. The call is synchronous, and the
			// returned process is ignored.
			System.Diagnostics.Process.Start(l2);
			l5 = "CData ADO.NET Provider for QuickBooks 2016 [Build 6121]";
			return l5;
		}
		
		
		// Method: GetEditStyle
		// Returns: UITypeEditorEditStyle
		// Params: context
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(
			System.ComponentModel.ITypeDescriptorContext context)
		{
			bool l0;    // bool
			System.Drawing.Design.UITypeEditorEditStyle l1;    // Drawing.Design.UITypeEditorEditStyle
			
			l0 = (null == context );
			// Modal is used only with a live instance, so the property grid shows the ellipsis
			// button.
			if ((!l0 ) && (null != context.Instance ) )
			{
				l1 = System.Drawing.Design.UITypeEditorEditStyle.Modal;
			}
			else
			{
				l1 = base.GetEditStyle(context);
			}
			return l1;
		}
		
	}
	
}

namespace System.Data.CData.QuickBooks
{
	// Type: System.Data.CData.QuickBooks.AboutQbconnectorTypeEditor
	// Baseclass: QuickBooksConnector.AboutEditorBase
	// Interfaces: none
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AboutQbconnectorTypeEditor : global::QuickBooksConnector.AboutEditorBase
	{
		
		
		// Method: EditValue
		// Returns: object
		// Params: context, provider, value
		public override object EditValue(
			System.ComponentModel.ITypeDescriptorContext context, 
			IServiceProvider provider, 
			object value)
		{
			object l0;    // object
			
			// Uses the same ID, 14, that the licence provider passes to the loader.
			l0 = ShowAboutDialog(14, context, provider, value);
			return l0;
		}
		
	}
	
}
