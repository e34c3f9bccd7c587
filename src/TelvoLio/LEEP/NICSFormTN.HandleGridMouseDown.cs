/*
 * Fills the page in webBrowser from the record picked in dataGrid. The handler fetches the record
 * into the currentRecord field, saves it, and calls LoadRecords. It then makes two passes over
 * element collections of the page, each writing a value attribute on elements whose name attribute
 * passes a test against table strings. Between the passes it derives three summary strings from
 * currentRecord and from the tempFirearms list: a type value, a category value and a firearm kind.
 * Only the second pass writes these three strings. Every step after the fetch reads the shared
 * currentRecord, so the fetch and the save must come first.
 */
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormTN : DevComponents.DotNetBar.OfficeForm
    {

        #region 'D'
        /// <summary>
        /// Handles a mouse press on the record grid. It loads the record for the grid's current
        /// row, gives it a date if needed, saves it, reloads the list, and then writes the record's
        /// values into matching elements of the page in webBrowser. The outer catch shows any
        /// failure to the clerk in a message box.
        /// </summary>
        private void HandleGridMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Hit-tests dataGrid at two values taken from the mouse event, giving the type and
				// row of whatever lies under the pointer.
				System.Windows.Forms.DataGridView.HitTestInfo hit = InstanceHolder0652.Invoke(dataGrid, SelfHolder086.Invoke(e), SingletonHolder522.Invoke(e));
				// selectedRowIndex changes only when the hit type equals the stored constant;
				// otherwise it keeps its earlier value. The record below is chosen from rowIndex,
				// which is read from dataGrid itself, not from this hit.
				if ((int)HitTestTypeReader.Invoke(hit) == ResourceBlob.ReadInt32(39892))
				{
					selectedRowIndex = Sentinel009.Invoke(hit);
				}
				int rowIndex = SharedHolder110.Invoke(InstanceHolder0063.Invoke(dataGrid));
				// The id comes from one cell of row rowIndex, at a column position given by a
				// resource constant, and passes through two conversions before the lookup.
				int recordId = SelfHolder014.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), rowIndex)), ResourceBlob.ReadInt32(39896))));
				// currentRecord is a field, so the fetched record outlives this call. record on
				// the next line refers to the same object, so the date set below lands on
				// currentRecord.
				currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
				TelvoLio.Models.F4473 record = currentRecord;
				System.DateTime date;
				System.DateTime recordDate;
				// When the check of the record's date against a value built from a table string
				// fails, the record keeps its own date. When it passes, a new value from
				// Sentinel088, passed through Sentinel124, replaces it. Either way the setter runs
				// before the save.
				if (!SelfHolder031.Invoke(SharedHolder024.Invoke(currentRecord), Sentinel076.Invoke(StringTable.c91d0ede15ef4de54857698266b505e02(40227))))
				{
					recordDate = SharedHolder024.Invoke(currentRecord);
				}
				else
				{
					date = Sentinel088.Invoke();
					recordDate = Sentinel124.Invoke(ref date);
				}
				InstanceHolder1443.Invoke(record, recordDate);
				// The record is written back through dataAccess before LoadRecords runs.
				InstanceHolder066.Invoke(dataAccess, currentRecord);
				LoadRecords();
				// Its own empty catch means a failure to set this single element is ignored and
				// the handler goes on.
				try
				{
					Sentinel031.Invoke(SingletonHolder119.Invoke(SingletonHolder942.Invoke(webBrowser), StringTable.c91d0ede15ef4de54857698266b505e02(53437)), StringTable.c91d0ede15ef4de54857698266b505e02(3105), InstanceHolder068.Invoke(currentRecord));
				}
				catch
				{
				}
				string nameText = Sentinel017.Invoke(currentRecord);
				// Builds a one-slot-per-constant separator array and splits the record's name
				// string with it. The parts are later read at fixed indexes. If the split yields
				// too few parts, the indexing throws, and the per-element catch skips only that
				// element.
				char[] separators = new char[ResourceBlob.ReadInt32(39900)];
				separators[ResourceBlob.ReadInt32(39904)] = (char)ResourceBlob.ReadInt32(39908);
				string[] nameParts = InstanceHolder0173.Invoke(nameText, separators);
				// Walks an element collection taken from webBrowser's document by a table string.
				// The loop is written by hand so the finally block can dispose the enumerator.
				System.Collections.IEnumerator enumerator = InstanceHolder0832.Invoke(SingletonHolder412.Invoke(SingletonHolder942.Invoke(webBrowser), StringTable.c91d0ede15ef4de54857698266b505e02(40729)));
				try
				{
					while (InstanceHolder0283.Invoke(enumerator))
					{
						var element = (System.Windows.Forms.HtmlElement)EnumeratorCurrent.Invoke(enumerator);
						// A failure on one element skips the rest of that element and the loop
						// moves to the next.
						try
						{
							// Each test below is a separate if, so an element passing more than
							// one test receives each value in turn, and the last write stands.
							string elementName = SingletonHolder74.Invoke(element, StringTable.c91d0ede15ef4de54857698266b505e02(2960));
							string valueAttribute = StringTable.c91d0ede15ef4de54857698266b505e02(3105);
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53450)))
							{
								Sentinel031.Invoke(element, valueAttribute, InstanceHolder0633.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53479)))
							{
								Sentinel031.Invoke(element, valueAttribute, SharedHolder135.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53510)))
							{
								// When the check on this record value fails, the element is set to
								// an empty string. Any value it held before is cleared instead of
								// left in place.
								if (SelfHolder110.Invoke(SelfHolder060.Invoke(currentRecord), StringTable.c91d0ede15ef4de54857698266b505e02(46845)))
								{
									Sentinel031.Invoke(element, valueAttribute, SelfHolder060.Invoke(currentRecord));
								}
								else
								{
									Sentinel031.Invoke(element, valueAttribute, "");
								}
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53543)))
							{
								// Each date part reads SelfHolder049 afresh into date, because
								// each part method takes date by ref. The three parts then fill
								// the format string in that order.
								string format = StringTable.c91d0ede15ef4de54857698266b505e02(29385);
								date = SelfHolder049.Invoke(currentRecord);
								object first = SelfHolder115.Invoke(ref date);
								date = SelfHolder049.Invoke(currentRecord);
								object second = SingletonHolder146.Invoke(ref date);
								date = SelfHolder049.Invoke(currentRecord);
								Sentinel031.Invoke(element, valueAttribute, SingletonHolder792.Invoke(format, first, second, InstanceHolder058.Invoke(ref date)));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53560)))
							{
								// With a non-empty name string, the value comes from nameParts
								// after a replace, or is a fixed table string when that part
								// passes the Sentinel026 test. With an empty name, a non-empty
								// InstanceHolder040 value is looked up through dataAccess. If both
								// are empty, nothing is written.
								if (!InstanceHolder0872.Invoke(Sentinel017.Invoke(currentRecord)))
								{
									Sentinel031.Invoke(element, valueAttribute, Sentinel026.Invoke(InstanceHolder1243.Invoke(nameParts[ResourceBlob.ReadInt32(39912)], StringTable.c91d0ede15ef4de54857698266b505e02(1196), ""), StringTable.c91d0ede15ef4de54857698266b505e02(44593)) ? StringTable.c91d0ede15ef4de54857698266b505e02(43513) : InstanceHolder1243.Invoke(nameParts[ResourceBlob.ReadInt32(39916)], StringTable.c91d0ede15ef4de54857698266b505e02(1196), ""));
								}
								else if (!InstanceHolder0872.Invoke(InstanceHolder040.Invoke(currentRecord)))
								{
									Sentinel031.Invoke(element, valueAttribute, SelfHolder011.Invoke(dataAccess, InstanceHolder040.Invoke(currentRecord)));
								}
							}
							// The null check guards the replace call that follows.
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53577)) && ItemAccessor.Invoke(currentRecord) != null)
							{
								Sentinel031.Invoke(element, valueAttribute, InstanceHolder1043.Invoke(InstanceHolder1243.Invoke(ItemAccessor.Invoke(currentRecord), StringTable.c91d0ede15ef4de54857698266b505e02(8183), "")));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53594)))
							{
								// When SelfHolder024 equals the stored constant, a fixed table
								// string is written. Otherwise the text comes from the same
								// dataAccess lookup used for the name fallback.
								if (SelfHolder024.Invoke(currentRecord) == ResourceBlob.ReadInt32(39920))
								{
									Sentinel031.Invoke(element, valueAttribute, StringTable.c91d0ede15ef4de54857698266b505e02(40464));
								}
								else
								{
									Sentinel031.Invoke(element, valueAttribute, SelfHolder011.Invoke(dataAccess, InstanceHolder040.Invoke(currentRecord)));
								}
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53649)))
							{
								Sentinel031.Invoke(element, valueAttribute, InstanceHolder0802.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53690)))
							{
								Sentinel031.Invoke(element, valueAttribute, Sentinel140.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53725)))
							{
								Sentinel031.Invoke(element, valueAttribute, InstanceHolder134.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53758)))
							{
								Sentinel031.Invoke(element, valueAttribute, InstanceHolder068.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53805)))
							{
								Sentinel031.Invoke(element, valueAttribute, c0568cca583a2bc14b83ce4b6c2567335.Invoke(currentRecord));
							}
						}
						catch
						{ }
					}
				}
				finally
				{
					// Disposes the enumerator only when it implements IDisposable, as foreach
					// would.
					var disposable = (object)enumerator as System.IDisposable;
					if (disposable != null)
					{
						Sentinel060.Invoke(disposable);
					}
				}
				// typeValue starts from a default string. Each later matching test overwrites it,
				// so the last condition that holds wins. For example, if the first and the last
				// tests both hold, the string set by the last one is used.
				string typeValue = StringTable.c91d0ede15ef4de54857698266b505e02(24737);
				if (InstanceHolder083.Invoke(currentRecord) == ResourceBlob.ReadInt32(39924) || InstanceHolder109.Invoke(currentRecord) == ResourceBlob.ReadInt32(39928))
				{
					typeValue = StringTable.c91d0ede15ef4de54857698266b505e02(24743);
				}
				if (SharedHolder054.Invoke(currentRecord) == ResourceBlob.ReadInt32(39932))
				{
					typeValue = StringTable.c91d0ede15ef4de54857698266b505e02(24746);
				}
				if (SelfHolder080.Invoke(currentRecord) == ResourceBlob.ReadInt32(39936))
				{
					typeValue = StringTable.c91d0ede15ef4de54857698266b505e02(24740);
				}
				if (InstanceHolder1342.Invoke(currentRecord) == ResourceBlob.ReadInt32(39940))
				{
					typeValue = StringTable.c91d0ede15ef4de54857698266b505e02(10388);
				}
				// categoryValue stays empty when no test matches. The third branch writes a
				// different table string from the one it tested against.
				string categoryValue = string.Empty;
				string category = SelfHolder010.Invoke(currentRecord);
				if (Sentinel026.Invoke(category, StringTable.c91d0ede15ef4de54857698266b505e02(40343)))
				{
					categoryValue = StringTable.c91d0ede15ef4de54857698266b505e02(40343);
				}
				else if (Sentinel026.Invoke(category, StringTable.c91d0ede15ef4de54857698266b505e02(40353)))
				{
					categoryValue = StringTable.c91d0ede15ef4de54857698266b505e02(40353);
				}
				else if (Sentinel026.Invoke(category, StringTable.c91d0ede15ef4de54857698266b505e02(14881)))
				{
					categoryValue = StringTable.c91d0ede15ef4de54857698266b505e02(24737);
				}
				// The three counts start from stored constants. The loop only runs when
				// tempFirearms holds more entries than another constant, so the counts reflect
				// whatever that field already contains.
				int handgunCount = ResourceBlob.ReadInt32(39944);
				int longGunCount = ResourceBlob.ReadInt32(39948);
				int otherCount = ResourceBlob.ReadInt32(39952);
				if (InstanceHolder142.Invoke(tempFirearms) > ResourceBlob.ReadInt32(39956))
				{
					string firearmType = string.Empty;
					System.Collections.Generic.List<TelvoLio.Models.TempFirearm_Model>.Enumerator firearmEnumerator = InstanceHolder137.Invoke(tempFirearms);
					try
					{
						while (InstanceHolder0623.Invoke(ref firearmEnumerator))
						{
							TelvoLio.Models.TempFirearm_Model firearm = Sentinel006.Invoke(ref firearmEnumerator);
							// Each entry's type is looked up through dataAccess. A type that
							// matches none of the three strings adds to no count.
							firearmType = Sentinel081.Invoke(dataAccess, SelfHolder139.Invoke(firearm));
							if (Sentinel026.Invoke(firearmType, StringTable.c91d0ede15ef4de54857698266b505e02(30198)))
							{
								handgunCount += ResourceBlob.ReadInt32(39960);
							}
							else if (Sentinel026.Invoke(firearmType, StringTable.c91d0ede15ef4de54857698266b505e02(14841)))
							{
								longGunCount += ResourceBlob.ReadInt32(39964);
							}
							else if (Sentinel026.Invoke(firearmType, StringTable.c91d0ede15ef4de54857698266b505e02(30227)))
							{
								otherCount += ResourceBlob.ReadInt32(39968);
							}
						}
					}
					finally
					{
						// The list enumerator is a struct, so it is disposed directly, with no
						// cast.
						firearmEnumerator.Dispose();
					}
				}
				// firearmKind stays empty unless a count passes its threshold. The combined test
				// comes last, so when both the handgun and long-gun counts pass, its string
				// overrides the two single ones.
				string firearmKind = string.Empty;
				if (handgunCount > ResourceBlob.ReadInt32(39972))
				{
					firearmKind = StringTable.c91d0ede15ef4de54857698266b505e02(5841);
				}
				if (longGunCount > ResourceBlob.ReadInt32(39976))
				{
					firearmKind = StringTable.c91d0ede15ef4de54857698266b505e02(11471);
				}
				if (handgunCount > ResourceBlob.ReadInt32(39980) && longGunCount > ResourceBlob.ReadInt32(39984))
				{
					firearmKind = StringTable.c91d0ede15ef4de54857698266b505e02(12588);
				}
				// The enumerator variable is reused for a second collection; the first was already
				// disposed in its finally block.
				enumerator = InstanceHolder0832.Invoke(SingletonHolder412.Invoke(SingletonHolder942.Invoke(webBrowser), StringTable.c91d0ede15ef4de54857698266b505e02(52182)));
				try
				{
					while (InstanceHolder0283.Invoke(enumerator))
					{
						var element1 = (System.Windows.Forms.HtmlElement)EnumeratorCurrent.Invoke(enumerator);
						try
						{
							string elementName = SingletonHolder74.Invoke(element1, StringTable.c91d0ede15ef4de54857698266b505e02(2960));
							string valueAttribute = StringTable.c91d0ede15ef4de54857698266b505e02(3105);
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53854)))
							{
								Sentinel031.Invoke(element1, valueAttribute, typeValue);
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53873)))
							{
								Sentinel031.Invoke(element1, valueAttribute, categoryValue);
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53890)))
							{
								Sentinel031.Invoke(element1, valueAttribute, InstanceHolder0463.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53927)))
							{
								Sentinel031.Invoke(element1, valueAttribute, firearmKind);
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(53966)))
							{
								Sentinel031.Invoke(element1, valueAttribute, SingletonHolder29.Invoke(currentRecord));
							}
							if (SharedHolder038.Invoke(elementName, StringTable.c91d0ede15ef4de54857698266b505e02(54009)))
							{
								Sentinel031.Invoke(element1, valueAttribute, SingletonHolder102.Invoke(currentRecord));
							}
						}
						catch
						{ }
					}
				}
				finally
				{
					var disposable = (object)enumerator as System.IDisposable;
					if (disposable != null)
					{
						Sentinel060.Invoke(disposable);
					}
				}
			}
			catch (System.Exception ex)
			{
				// Only errors outside the inner try blocks reach this point, since failures on
				// single elements are swallowed there.
				System.Windows.Forms.MessageBox.Show(this, ex.Message);
			}
		}

		#endregion

	}
}
