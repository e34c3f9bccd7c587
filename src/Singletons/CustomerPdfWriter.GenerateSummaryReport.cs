/*
 * Fills a report through the object held in pdfLibrary, saves it to a timestamped path under a
 * special folder and opens it. GenerateReport first makes sure the target folder exists, builds
 * the output path, and then makes a check call on pdfLibrary. If that check returns the expected
 * constant, it writes the header values, the optional summary block, the totals and one group of
 * values per item row, with the extras rows after the last item. It then picks the closing values
 * from isFinal, runs PageRemover over the page range, saves to the built path and opens that file.
 * If the check fails, nothing is written or saved and a message call is made instead.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Windows.Forms;
using System.Web.Security;
using System.Text;
using TelvoLio.Models;
using TelvoLio.Utility;
using TelvoLio.Dapper;
using System;
using System.Data.SqlClient;
using TelvoLio.QuickBooks;
using System.Management;
using Singletons;
using System.Drawing.Design;
using AuthorizeNet;
using System.Security.Policy;
using System.Net.NetworkInformation;
using System.Windows;
using TelvoLio.Acquisitions;
using System.Web;

namespace Singletons
{
    internal partial class CustomerPdfWriter : IDisposable
    {
		public void GenerateReport(DataTable items, Customer_Info customer, string[] summaryLines, bool includeSummary, double price, double total, int quantity, bool isFinal, DataTable extras)
		{
			// The path is a special folder joined with a resource folder name; when the check on
			// it returns false, InstanceHolder0066 gets the same kind of path, so later saving has
			// a folder to write into.
			if (!InstanceHolder332.Invoke(InstanceHolder10910.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)IntConstants.GetFlag(7188)), StringResources.GetString(115098))))
			{
				InstanceHolder0066.Invoke(InstanceHolder10910.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)IntConstants.GetFlag(7192)), StringResources.GetString(115098)));
			}
			string name = StringResources.GetString(118356);
			string value = FolderLocator.Invoke((Environment.SpecialFolder)IntConstants.GetFlag(7196));
			string value2 = StringResources.GetString(115098);
			string text;
			DateTime dateTime = SingletonHolder0765.Invoke();
			// Joins folder, resource name, current time formatted by a resource pattern and a
			// closing resource string; this text is the path later passed to Plover and
			// OpenReport.
			text = SingletonHolder0873.Invoke(value, value2, InstanceHolder0594.Invoke(ref dateTime, StringResources.GetString(785)), StringResources.GetString(115198));
			// Every write, the page loop, the save and the open happen only when this call on
			// pdfLibrary with name and an empty string returns the constant.
			if (SingletonHolder1095.Call(this.pdfLibrary, name, "") == IntConstants.GetFlag(7200))
			{
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117048), StringResources.GetString(118417));
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117084), StringResources.GetString(117097));
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117186), SingletonHolder0234.Call(customer));
				// Writes a single value taken from one row of items at a constant index, so items
				// must hold at least that many rows or the row lookup fails.
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117203), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(items), IntConstants.GetFlag(7204)), StringResources.GetString(117218))));
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117239), InstanceHolder1358.Call(customer));
				// The clock is read again here, so the time written into the report can differ
				// slightly from the one in the file path.
				dateTime = SingletonHolder0765.Invoke();
				int result = StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(8606), InstanceHolder194.Invoke(ref dateTime));
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(9542), AlderHolder.Call(customer));
				// The array alternates customer values with resource separators (customer,
				// separator, customer, separator, customer) and InstanceHolder1008 joins them into
				// one value.
				string[] addressParts = new string[IntConstants.GetFlag(7208)];
				addressParts[IntConstants.GetFlag(7212)] = InstanceHolder1379.Call(customer);
				addressParts[IntConstants.GetFlag(7216)] = StringResources.GetString(651);
				addressParts[IntConstants.GetFlag(7220)] = Holder061.Call(customer);
				addressParts[IntConstants.GetFlag(7224)] = StringResources.GetString(626);
				addressParts[IntConstants.GetFlag(7228)] = InstanceHolder0903.Call(customer);
				int num2 = StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(1155), InstanceHolder1008.Invoke(addressParts));
				int num4;
				double amount;
				if (includeSummary)
				{
					int num3;
					StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(118462), StringResources.GetString(118479));
					// For example, quantity 3 and price 2.5 give 7.5, which is then formatted with
					// the resource pattern before writing.
					amount = quantity * price;
					num3 = StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(118500), DoubleFormatter.Invoke(ref amount, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
					// summaryLines is read at two constant indices only in this branch, so it must
					// hold enough entries whenever includeSummary is true.
					StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(118519), SingletonHolder1113.Invoke(StringResources.GetString(118544), summaryLines[IntConstants.GetFlag(7232)], StringResources.GetString(118569)));
					StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(118588), InstanceHolder10910.Invoke(StringResources.GetString(5684), summaryLines[IntConstants.GetFlag(7236)]));
				}
				// The same formatted total is written under two different keys.
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(8859), DoubleFormatter.Invoke(ref total, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
				StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(115936), DoubleFormatter.Invoke(ref total, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
				// num4 is the row counter appended to every per-row key; it is shared with the
				// extras loop, so extras rows continue numbering after the last item row.
				num4 = IntConstants.GetFlag(7240);
				// Manual enumeration with a finally that disposes the enumerator, the same pattern
				// a foreach would produce.
				IEnumerator enumerator = SingletonHolder120.Call(InstanceHolder713.Call(items));
				try
				{
					while (InstanceHolder1093.Call(enumerator))
					{
						DataRow dataRow = (DataRow)EnumeratorCurrent2.Call(enumerator);
						int num3;
						num3 = StaticHolder107.Call(this.pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117255), SingletonHolder078.Invoke(ref num4)), StringResources.GetString(118617));
						string param = InstanceHolder10910.Invoke(StringResources.GetString(117333), SingletonHolder078.Invoke(ref num4));
						// The stored number is the row's column value plus a constant, written as
						// text under this row's key.
						int num5 = InstanceHolder0132.Invoke(SingletonHolder0132.Call(dataRow, StringResources.GetString(117348))) + IntConstants.GetFlag(7244);
						num3 = StaticHolder107.Call(this.pdfLibrary, param, SingletonHolder078.Invoke(ref num5));
						StaticHolder107.Call(this.pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117361), SingletonHolder078.Invoke(ref num4)), StaticHolder013.Call(SingletonHolder0132.Call(dataRow, StringResources.GetString(27367))));
						StaticHolder107.Call(this.pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117384), SingletonHolder078.Invoke(ref num4)), DoubleFormatter.Invoke(ref price, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
						string param2 = InstanceHolder10910.Invoke(StringResources.GetString(117411), SingletonHolder078.Invoke(ref num4));
						// Line amount is the single price times this row's quantity column, e.g.
						// price 4 and quantity 3 give 12.
						amount = price * InstanceHolder0132.Invoke(SingletonHolder0132.Call(dataRow, StringResources.GetString(27367)));
						num3 = StaticHolder107.Call(this.pdfLibrary, param2, DoubleFormatter.Invoke(ref amount, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
						// Advancing num4 after each row keeps the next row's keys distinct.
						num4 += IntConstants.GetFlag(7248);
						// The whole extras table is written once, after the last item row.
						if (InstanceHolder0583.Call(InstanceHolder713.Call(extras)) > IntConstants.GetFlag(7252) && dataRow == InstanceHolder044.Call(InstanceHolder713.Call(items), InstanceHolder0583.Call(InstanceHolder713.Call(items)) - 1))
						{
							IEnumerator enumerator2 = SingletonHolder120.Call(InstanceHolder713.Call(extras));
							try
							{
								while (InstanceHolder1093.Call(enumerator2))
								{
									DataRow dataRow2 = (DataRow)EnumeratorCurrent2.Call(enumerator2);
									StaticHolder107.Call(this.pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117255), SingletonHolder078.Invoke(ref num4)), StaticHolder013.Call(SingletonHolder0132.Call(dataRow2, StringResources.GetString(9533))));
									string param3 = InstanceHolder10910.Invoke(StringResources.GetString(117333), SingletonHolder078.Invoke(ref num4));
									num5 = InstanceHolder0132.Invoke(SingletonHolder0132.Call(dataRow, StringResources.GetString(117348))) + IntConstants.GetFlag(7256);
									num3 = StaticHolder107.Call(this.pdfLibrary, param3, SingletonHolder078.Invoke(ref num5));
									// Extras rows get a fixed resource text in this slot, and the
									// same column value is written to the next two slots.
									StaticHolder107.Call(this.pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117361), SingletonHolder078.Invoke(ref num4)), StringResources.GetString(4813));
									num3 = StaticHolder107.Call(this.pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117384), SingletonHolder078.Invoke(ref num4)), StaticHolder013.Call(SingletonHolder0132.Call(dataRow2, StringResources.GetString(118688))));
									num3 = StaticHolder107.Call(this.pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117411), SingletonHolder078.Invoke(ref num4)), StaticHolder013.Call(SingletonHolder0132.Call(dataRow2, StringResources.GetString(118688))));
									num4 += IntConstants.GetFlag(7260);
								}
							}
							finally
							{
								// Disposes the inner enumerator even when a write throws, before
								// the outer loop continues or unwinds.
								IDisposable disposable = enumerator2 as IDisposable;
								if (disposable != null)
								{
									InstanceHolder0915.Call(disposable);
								}
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						InstanceHolder0915.Call(disposable);
					}
				}
				// isFinal selects which pair of resource values fills the two closing keys; the
				// final case writes an empty string to the second key.
				if (isFinal)
				{
					int num3;
					num3 = StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117430), StringResources.GetString(117441));
					num3 = StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117466), string.Empty);
				}
				else
				{
					int num3;
					num3 = StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117430), StringResources.GetString(117481));
					num3 = StaticHolder107.Call(this.pdfLibrary, StringResources.GetString(117466), StringResources.GetString(117504));
				}
				// i starts at the count returned by InstanceHolder0143 and steps downward while
				// above a constant, so PageRemover is called for the higher indices first.
				for (int i = InstanceHolder0143.Call(this.pdfLibrary); i > IntConstants.GetFlag(7268); i -= IntConstants.GetFlag(7264))
				{
					int num3;
					num3 = PageRemover.Call(this.pdfLibrary, i);
				}
				int num6;
				// Passes two empty strings, a constant and a value built from eight constants by
				// SingletonHolder0034.
				num6 = InstanceHolder1369.Call(this.pdfLibrary, "", "", IntConstants.GetFlag(7272), SingletonHolder0034.Call(this.pdfLibrary, IntConstants.GetFlag(7276), IntConstants.GetFlag(7280), IntConstants.GetFlag(7284), IntConstants.GetFlag(7288), IntConstants.GetFlag(7292), IntConstants.GetFlag(7296), IntConstants.GetFlag(7300), IntConstants.GetFlag(7304)));
				// Saving to the built path must come before OpenReport, which opens that same
				// path.
				Plover.Call(this.pdfLibrary, text);
				OpenReport(text);
				return;
			}
			// Reached only when the check call returned another value; the result of the message
			// call is held but not used.
			DialogResult dialogResult = SingletonHolder0704.Invoke(StringResources.GetString(118224));
		}
	}
}
