/*
 * Supplies a license for a component: at runtime it reuses a key saved in the license context. If
 * no saved key is found, or at design time, it asks LicenseKeyLoader.h for a key and saves it to
 * the context.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.CData.QuickBooks;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks
{
	// Type: System.Data.CData.QuickBooks.QbconnectorExtraValues
	// Baseclass: ComponentModel.LicenseProvider
	// Interfaces: none
	internal sealed class QbconnectorExtraValues : LicenseProvider
	{
		
		
		// Method: GetLicense
		// Returns: License
		// Params: Context, Type, instance, allowExceptions
		public override License GetLicense(
			LicenseContext context, 
			Type type, 
			object instance, 
			bool allowExceptions)
		{
			int l0 = 0;    // int
			LicenseContext l1;    // ComponentModel.LicenseContext
			bool l2;    // bool
			EncodedLicense l3 = null;    // EncodedLicense
			string l4;    // string
			Qbconnector l5;    // Qbconnector
			
			l1 = context;
			l2 = (null == l1 );
			// With no context, the caller gets null and nothing is loaded.
			if (l2)
			{
				return null;
			}
			l2 = (context.UsageMode == LicenseUsageMode.Runtime );
			if (l2)
			{
				l4 = null;
				try
				{
					// A SecurityException leaves the key null, so control falls through to the
					// loading path below.
					l4 = context.GetSavedLicenseKey(type, null );
				}
				catch (Security.SecurityException )
				{
				}
				l2 = (null != l4 );
				if (l2)
				{
					// Appending '\0' before encoding makes the bytes end with a zero terminator.
					l3 = new EncodedLicense(Text.Encoding.Default.GetBytes((l4 + '\0')) );
					// This cast throws if the instance is not a Qbconnector.
					l5 = (Qbconnector)instance;
					l5.RuntimeLicense = l4;
				}
				l2 = (null != l3 );
				if (l2)
				{
					return l3;
				}
			}
			// Reached at design time, or at runtime when no saved key was found.
			l2 = (null == l3 );
			if (l2)
			{
				l4 = null;
				try
				{
					l4 = LicenseKeyLoader.h(14, type, ref l0);
				}
				catch (Exception )
				{
				}
				l2 = (null != l4 );
				if (l2)
				{
					// A failed load is swallowed, so a null key is never saved.
					context.SetSavedLicenseKey(type, l4);
				}
			}
			// This license is built from null whether or not a key was loaded.
			return new EncodedLicense(null );
		}
		
	}
	
}
