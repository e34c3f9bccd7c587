/*
 * Copies every row loaded into firearmTable into a new import table and writes that table through
 * dbConnection, then reports the result with a desktop alert. Before the loop, two flags are
 * derived from a static check and the form's hasErrors field. They decide which extra columns each
 * row gets and which constant keys drive the loop start, step, id and count. When the write
 * succeeds and hasErrors is set, the saved rows for currentIndex are reloaded and some are handed
 * to a CustomerPdfWriter. On success the form is then reset for the next file; on failure only a
 * failure alert is shown.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Utility;
using Singletons;
using System;
using System.Collections;
using System.Data;
using System.Globalization;

namespace TelvoLio.FirearmImport
{
	public partial class Import : OfficeForm
	{
		/// <summary>
		/// Event handler for the import action. It reads the form fields dbConnection,
		/// firearmTable, hasErrors, currentIndex and lastOffset, and changes the last of these.
		/// </summary>
		private void ImportFirearmRecords(object sender, EventArgs e)
		{
			// The target table comes from the database connection, so new rows built from it have
			// the columns the write step expects.
			DataTable importTable = SingletonHolder0464.Invoke(dbConnection, IntConstants.GetFlag(53324));
			StaticHolder070.Invoke(importTable, StringResources.GetString(243398));
			int importedCount = IntConstants.GetFlag(53328);
			// One TextInfo is built before the loop and reused for every row. Fields wrapped in
			// InstanceHolder98 get its transform; the others are stored as read.
			TextInfo textInfo = InstanceHolder90.Invoke(SingletonHolder0153.Invoke(SingletonHolder1214.InvokeStatic()));
			InstanceHolder163.Invoke(InstanceHolder713.Invoke(importTable), InstanceHolder044.Invoke(InstanceHolder713.Invoke(importTable), IntConstants.GetFlag(53332)));

			bool withReference;
			bool withDetails;
			int startKey;
			int idKey;
			int countKey;
			int stepKey;
			// The four branches cover every combination of the static check and hasErrors. Each
			// sets both column flags and picks its own set of four keys. A new combination needs
			// its own branch and keys, or it falls into the last one.
			if (SingletonHolder0603.InvokeStatic() && hasErrors)
			{
				withReference = true;
				withDetails = true;
				startKey = 53336;
				idKey = 53340;
				countKey = 53344;
				stepKey = 53348;
			}
			else if (SingletonHolder0603.InvokeStatic())
			{
				withReference = true;
				withDetails = false;
				startKey = 53352;
				idKey = 53356;
				countKey = 53360;
				stepKey = 53364;
			}
			else if (hasErrors)
			{
				withReference = false;
				withDetails = true;
				startKey = 53368;
				idKey = 53372;
				countKey = 53376;
				stepKey = 53380;
			}
			else
			{
				withReference = false;
				withDetails = false;
				startKey = 53384;
				idKey = 53388;
				countKey = 53392;
				stepKey = 53396;
			}

			// The loop bound is read from firearmTable on every pass, and the start and step come
			// from the keys chosen above. An empty firearmTable gives no rows, and importedCount
			// stays at its initial value.
			for (int index = IntConstants.GetFlag(startKey); index < InstanceHolder0583.Invoke(InstanceHolder713.Invoke(firearmTable)); index += IntConstants.GetFlag(stepKey))
			{
				// A new row is taken from importTable on each pass. It only joins the table
				// through the add call at the end of the pass.
				DataRow row = SingletonHolder1035.Invoke(importTable);
				// The source row is fetched by position from firearmTable's collection.
				var source = InstanceHolder044.Invoke(InstanceHolder713.Invoke(firearmTable), index);
				// The id column gets the constant from the branch's idKey, not a value from the
				// source row.
				SingletonHolder1443.Invoke(row, StringResources.GetString(11045), IntConstants.GetFlag(idKey));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11050), InstanceHolder98.Invoke(textInfo, Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242234))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(49592), InstanceHolder98.Invoke(textInfo, Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242261))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11075), Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242278)))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11086), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242291))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11111), InstanceHolder98.Invoke(textInfo, Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242318))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11134), Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242343)))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11159), Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(10280)))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(32678), Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(32678)))));
				// This is the one mapped field stored with only the StaticHolder013 step applied.
				SingletonHolder1443.Invoke(row, StringResources.GetString(11358), StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242377))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11949), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242402))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(12001), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242427))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(11972), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242458))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(12030), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242487))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(12053), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242512))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(12078), Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242539)))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(49634), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242562))))));
				SingletonHolder1443.Invoke(row, StringResources.GetString(49655), InstanceHolder98.Invoke(textInfo, Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242583))))));
				// The reference column is written only when the static check held, in the first
				// two branches.
				if (withReference)
				{
					SingletonHolder1443.Invoke(row, StringResources.GetString(187899), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(109411))))));
				}
				// The detail columns are written only when hasErrors is set. They also tag each
				// row with currentIndex, which is the value used later to reload these rows.
				if (withDetails)
				{
					SingletonHolder1443.Invoke(row, StringResources.GetString(11182), Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242608)))));
					SingletonHolder1443.Invoke(row, StringResources.GetString(11911), Holder067.Invoke(SingletonHolder0582.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(242633))))));
					var hashText = StaticHolder013.Invoke(SingletonHolder0132.Invoke(source, StringResources.GetString(10452)));
					// When the check on the text passes, a database null is stored instead of the
					// text itself.
					object hash = SingletonHolder0036.InvokeStatic(hashText) ? DBNull.Value : hashText;
					SingletonHolder1443.Invoke(row, StringResources.GetString(12099), hash);
					SingletonHolder1443.Invoke(row, StringResources.GetString(22237), currentIndex);
				}
				// The row is added only after every column for this pass is set, so the table
				// never holds a half-filled row.
				RowCollectionAdder.Invoke(InstanceHolder713.Invoke(importTable), row);
				// The amount added per row comes from countKey, so the final total depends on the
				// branch taken.
				importedCount += IntConstants.GetFlag(countKey);
			}

			InstanceHolder1204.Invoke(importTable);
			// The alert shown and the form reset both depend on the boolean result of this write.
			if (StaticHolder096.Invoke(dbConnection, importTable, IntConstants.GetFlag(53400) != 0))
			{
				if (hasErrors)
				{
					// The rows saved under currentIndex are reloaded from the database, so they
					// carry the values stored by the write above.
					DataTable savedTable = SingletonHolder141.Invoke(dbConnection, StringResources.GetString(243431), currentIndex, IntConstants.GetFlag(53404), "", "", "", IntConstants.GetFlag(53408) != 0);
					CustomerPdfWriter writer = new CustomerPdfWriter();
					// The enumerator is driven by hand and disposed in the finally block. This
					// keeps disposal in place even when building a firearm or adding it to the
					// writer throws.
					IEnumerator savedRows = InstanceHolder713.Invoke(savedTable).GetEnumerator();
					try
					{
						while (InstanceHolder1093.Invoke(savedRows))
						{
							DataRow savedRow = (DataRow)EnumeratorCurrent2.Invoke(savedRows);
							// Only saved rows that pass this check on one field become CTFirearm
							// objects. The firearm is built from the row's id column.
							if (SingletonHolder0036.InvokeStatic(StaticHolder013.Invoke(SingletonHolder0132.Invoke(savedRow, StringResources.GetString(49634)))))
							{
								CTFirearm firearm = InstanceHolder090.InvokeStatic(InstanceHolder0132.InvokeStatic(SingletonHolder0132.Invoke(savedRow, StringResources.GetString(11045))), IntConstants.GetFlag(53412) != 0);
								writer.AddFirearm(firearm);
							}
						}
					}
					finally
					{
						IDisposable disposable = savedRows as IDisposable;
						if (disposable != null)
						{
							InstanceHolder0915.Invoke(disposable);
						}
					}
					// This runs after the enumerator has been disposed and uses the same
					// currentIndex as the reload.
					InstanceHolder0766.Invoke(dbConnection, currentIndex);
				}
				// On success the loaded firearm rows and the file path box are cleared, and the
				// import button is updated, so the same file is not imported twice.
				SingletonHolder037.Invoke(firearmTable);
				InstanceHolder1204.Invoke(firearmTable);
				InstanceHolder0902.Invoke(filePathBox, string.Empty);
				InstanceHolder0144.Invoke(importButton, IntConstants.GetFlag(53416) != 0);
				// lastOffset grows with each alert and is passed on as the alert's offset. Its
				// value carries over between imports.
				lastOffset += IntConstants.GetFlag(53420);
				// The success alert includes the final importedCount.
				SelfHolder008.Invoke(InstanceHolder0654.InvokeStatic(InstanceHolder10910.InvokeStatic(SingletonHolder078.InvokeStatic(ref importedCount), StringResources.GetString(243530)), lastOffset, IntConstants.GetFlag(53424), IntConstants.GetFlag(53428), (eDesktopAlertColor)IntConstants.GetFlag(53432), (eAlertPosition)IntConstants.GetFlag(53436)));
				return;
			}
			// On a failed write the form is left as it is, so firearmTable and the file path stay
			// loaded for another try.
			lastOffset += IntConstants.GetFlag(53440);
			SelfHolder008.Invoke(InstanceHolder0654.InvokeStatic(StringResources.GetString(243569), lastOffset, IntConstants.GetFlag(53444), IntConstants.GetFlag(53448), (eDesktopAlertColor)IntConstants.GetFlag(53452), (eAlertPosition)IntConstants.GetFlag(53456)));
		}
	}
}
