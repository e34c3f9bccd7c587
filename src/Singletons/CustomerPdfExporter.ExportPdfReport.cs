/*
 * Fills a PDF form template with one database record and a table of rows, writes it to a file
 * under a special folder, and hands that file on. A first pass over rows rewrites one column on
 * rows that pass a check. Then the record and, when the Holder042 gate is on, its image rows are
 * loaded, and the output path is built and cleared of any old file. Field writing, image
 * placement, page selection, the library call that gets the path, extra pages for leftover rows
 * and OpenSupportMail happen only once the template has opened. All library calls share the
 * class's pdfLibrary and connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Singletons
{
	internal sealed partial class CustomerPdfExporter : IDisposable
	{
		/// <summary>
		/// recordId picks the record loaded through connection and is also part of the output file
		/// name. rows supplies both the numbered per-row field sets and the rows sent to
		/// AppendDocument.
		/// </summary>
		public void ExportPdfReport(int recordId, DataTable rows, bool option = false)
		{
			// Text fetches a resource string by id and Number reads an embedded integer at a byte
			// offset; every numeric constant below comes from Number. Value reads one column of
			// one row of a table, Cell turns that value into a string, and Trimmed passes the
			// string through one more step.
			string Text(int id) => ResourceStrings.Get(id);
			int Number(int offset) => EmbeddedBlob.ReadInt32(offset);
			object Value(DataTable table, int row, string column) => SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), row), column);
			string Cell(DataTable table, int row, string column) => SelfInstanceHolder085.Invoke(Value(table, row, column));
			string Trimmed(DataTable table, int row, string column) => SingletonHolder136.Invoke(Cell(table, row, column));
			// Mark returns resource 5841 when value passes the check against resource 11495, and
			// the given fallback otherwise. Callers below use either resource 11498 or an empty
			// string as that fallback.
			string Mark(string value, string otherwise) => SingletonHolder0632.Run(value, Text(11495)) ? Text(5841) : otherwise;
			// SetField writes one named form field through pdfLibrary. No caller reads its int
			// result.
			int SetField(string name, string value) => SingletonHolder056.Invoke(pdfLibrary, name, value);

			// Walks every row. A row whose column 9409 text passes the check against either of two
			// resource strings gets that column set to resource 10861 and is then passed to
			// SingletonHolder1102.
			IEnumerator enumerator = SingletonHolder0682.Invoke(ComboDataSource.Invoke(rows));
			try
			{
				while (Holder143.Invoke(enumerator))
				{
					DataRow row = (DataRow)SingletonHolder105.Invoke(enumerator);
					if (InstanceHolder127.Invoke(SingletonHolder136.Invoke(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, Text(9409)))), Text(10850))
						|| InstanceHolder127.Invoke(SingletonHolder136.Invoke(SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(row, Text(9409)))), Text(10868)))
					{
						SelfInstanceHolder134.Invoke(row, Text(9409), Text(10861));
						SingletonHolder1102.Invoke(row);
					}
				}
			}
			finally
			{
				// As with foreach, the enumerator is disposed only when it implements IDisposable,
				// and it is disposed even when a row call throws.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					SharedHolder5.Invoke(disposable);
				}
			}
			// Runs only after the loop has finished, so it sees every rewritten row.
			Holder077.Invoke(rows);
			// Later code reads this table at row positions taken from embedded numbers, not by
			// looping over it.
			DataTable record = Holder002.Invoke(connection, recordId);
			// The default images table is replaced by a query keyed on recordId only when the gate
			// is on. The image section and the page loop test the same gate.
			DataTable images = SingletonHolder103.Run();
			if (Holder042.Run())
			{
				images = SharedHolder77.Invoke(connection, Text(10877), recordId, Number(1876), "", "", "", Number(1880) != 0);
			}
			string marker = string.Empty;
			// Creates the folder made of a special folder and subfolder 10982 when the check on
			// that path fails.
			if (!DefaultHolder06.Run(Holder059.Run(SingletonHolder0652.Run((Environment.SpecialFolder)Number(1884)), Text(10982))))
			{
				SingletonHolder1142.Run(Holder059.Run(SingletonHolder0652.Run((Environment.SpecialFolder)Number(1888)), Text(10982)));
			}
			string templatePath = Holder059.Run(InstanceHolder37.Invoke(SelfInstanceHolder054.Run()), Text(11013));
			string folder = SingletonHolder0652.Run((Environment.SpecialFolder)Number(1892));
			string subFolder = Text(10982);
			// The name parts are the formatted current date, a separator, recordId, the separator
			// again, one record column and a trailing resource string. They are joined, passed
			// through NormalizeName, and then combined with folder and subfolder.
			string[] nameParts = new string[Number(1896)];
			DateTime date = SingletonHolder015.Run();
			nameParts[Number(1900)] = Archive.Run(ref date, Text(4633));
			nameParts[Number(1904)] = Text(4530);
			nameParts[Number(1908)] = SingletonHolder138.Run(ref recordId);
			nameParts[Number(1912)] = Text(4530);
			nameParts[Number(1916)] = Cell(record, Number(1920), Text(11054));
			nameParts[Number(1924)] = Text(11079);
			string outputPath = DefaultHolder119.Run(folder, subFolder, NormalizeName(StringJoiner.Run(nameParts)));
			// An existing file at the path is deleted first. If that delete throws, a message
			// built from resource 4358 and the path goes to DefaultHolder27, and the delete is
			// tried once more. A second failure leaves the method as an exception.
			if (SelfInstanceHolder097.Run(outputPath))
			{
				try
				{
					FileDeleter.Run(outputPath);
				}
				catch
				{
					DefaultHolder27.Run(SingletonHolder088.Run(Text(4358), outputPath));
					FileDeleter.Run(outputPath);
				}
			}
			// Everything else depends on this call returning the expected embedded value.
			// Otherwise the method ends after the row rewrite and the file deletion, and no file
			// is written.
			if (SharedHolder22.Invoke(pdfLibrary, templatePath, "") == Number(1928))
			{
				SetField(Text(11100), Cell(record, Number(1932), Text(11100)));
				// The field gets column 11054 alone when column 11127 passes the DefaultHolder99
				// check. Otherwise it gets column 11054, separator 1199 and column 11127 joined.
				SetField(Text(11054), DefaultHolder99.Run(Cell(record, Number(1936), Text(11127))) ? Cell(record, Number(1948), Text(11054)) : DefaultHolder119.Run(Cell(record, Number(1940), Text(11054)), Text(1199), Cell(record, Number(1944), Text(11127))));
				SetField(Text(11142), Cell(record, Number(1952), Text(11142)));
				SetField(Text(11171), Cell(record, Number(1956), Text(11171)));
				SetField(Text(11186), Cell(record, Number(1960), Text(11186)));
				SetField(Text(11205), Cell(record, Number(1964), Text(11205)));
				SetField(Text(11262), Cell(record, Number(1968), Text(11262)));
				SetField(Text(11279), Cell(record, Number(1972), Text(11279)));
				SetField(Text(11300), Cell(record, Number(1976), Text(11300)));
				SetField(Text(11337), Cell(record, Number(1980), Text(11337)));
				SetField(Text(11378), Cell(record, Number(1984), Text(11378)));
				SetField(Text(11403), Cell(record, Number(1988), Text(11403)));
				SetField(Text(11428), Cell(record, Number(1992), Text(11428)));
				// Unlike the fields just below, which fall back to an empty string, this field
				// gets resource 11498 when the check fails.
				SetField(Text(11447), Mark(Cell(record, Number(1996), Text(11466)), Text(11498)));
				SetField(Text(11501), Cell(record, Number(2000), Text(11501)));
				SetField(Text(11536), Cell(record, Number(2004), Text(11536)));
				SetField(Text(11575), Cell(record, Number(2008), Text(11575)));
				SetField(Text(11612), Cell(record, Number(2012), Text(11612)));
				SetField(Text(11663), Cell(record, Number(2016), Text(11663)));
				SetField(Text(11746), Mark(Cell(record, Number(2020), Text(11746)), string.Empty));
				SetField(Text(11775), Mark(Cell(record, Number(2024), Text(11775)), string.Empty));
				SetField(Text(11810), Mark(Cell(record, Number(2028), Text(11810)), string.Empty));
				SetField(Text(11893), Mark(Cell(record, Number(2032), Text(11893)), string.Empty));
				SetField(Text(11922), Mark(Cell(record, Number(2036), Text(11922)), string.Empty));
				SetField(Text(11991), Mark(Cell(record, Number(2040), Text(12090)), string.Empty));
				SetField(Text(12191), Mark(Cell(record, Number(2044), Text(12191)), string.Empty));
				SetField(Text(12220), Mark(Cell(record, Number(2048), Text(12231)), Text(11498)));
				SetField(Text(12250), Mark(Cell(record, Number(2052), Text(12261)), Text(11498)));
				SetField(Text(12280), Mark(Cell(record, Number(2056), Text(12291)), Text(11498)));
				SetField(Text(12310), Mark(Cell(record, Number(2060), Text(12321)), Text(11498)));
				SetField(Text(12340), Mark(Cell(record, Number(2064), Text(12351)), Text(11498)));
				SetField(Text(12370), Mark(Cell(record, Number(2068), Text(12381)), Text(11498)));
				SetField(Text(12400), Mark(Cell(record, Number(2072), Text(12411)), Text(11498)));
				SetField(Text(12430), Mark(Cell(record, Number(2076), Text(12441)), Text(11498)));
				SetField(Text(12460), Mark(Cell(record, Number(2080), Text(12471)), Text(11498)));
				SetField(Text(12490), Mark(Cell(record, Number(2084), Text(12501)), Text(11498)));
				SetField(Text(12520), Mark(Cell(record, Number(2088), Text(12531)), Text(11498)));
				SetField(Text(12550), Mark(Cell(record, Number(2092), Text(12561)), Text(11498)));
				// Exactly one value goes into field 12595. Resource 5841 is used if the first
				// column passes the check, else 11498 if the second column passes, else 12615.
				if (SingletonHolder0632.Run(Cell(record, Number(2096), Text(12580)), Text(11495)))
				{
					SetField(Text(12595), Text(5841));
				}
				else if (SingletonHolder0632.Run(Cell(record, Number(2100), Text(12602)), Text(11495)))
				{
					SetField(Text(12595), Text(11498));
				}
				else
				{
					SetField(Text(12595), Text(12615));
				}
				SetField(Text(12618), Mark(Cell(record, Number(2104), Text(12618)), string.Empty));
				SetField(Text(12683), Cell(record, Number(2108), Text(12683)));
				SetField(Text(12764), Mark(Cell(record, Number(2112), Text(12764)), string.Empty));
				SetField(Text(12825), Cell(record, Number(2116), Text(12825)));
				SetField(Text(12832), Mark(Cell(record, Number(2120), Text(12832)), string.Empty));
				SetField(Text(12887), Mark(Cell(record, Number(2124), Text(12887)), string.Empty));
				SetField(Text(12944), Mark(Cell(record, Number(2128), Text(12944)), string.Empty));
				SetField(Text(13011), Cell(record, Number(2132), Text(13011)));
				SetField(Text(13040), Cell(record, Number(2136), Text(13040)));
				// Two record columns are combined with resource 13174 into a single field value.
				SetField(Text(13075), SelfInstanceHolder040.Run(Text(13174), Cell(record, Number(2140), Text(13189)), Cell(record, Number(2144), Text(13264))));
				SetField(Text(13349), Cell(record, Number(2148), Text(13349)));
				SetField(Text(13438), Cell(record, Number(2152), Text(13438)));
				SetField(Text(13557), Cell(record, Number(2156), Text(13557)));
				SetField(Text(13672), Cell(record, Number(2160), Text(13672)));
				SetField(Text(13789), Cell(record, Number(2164), Text(13789)));
				SetField(Text(13846), Cell(record, Number(2168), Text(13846)));
				SetField(Text(13913), Mark(Cell(record, Number(2172), Text(13913)), string.Empty));
				SetField(Text(13920), Cell(record, Number(2176), Text(13920)));
				SetField(Text(13961), Cell(record, Number(2180), Text(13961)));
				SetField(Text(14000), Cell(record, Number(2184), Text(14000)));
				SetField(Text(14067), Mark(Cell(record, Number(2188), Text(14067)), string.Empty));
				SetField(Text(14102), Cell(record, Number(2192), Text(14102)));
				// Fills one numbered set of five fields per row. Each field name is a prefix
				// resource, the row index as text and suffix 14204. The index stops at whichever
				// comes first, rowCount or the embedded upper bound. Rows past that bound are
				// handled by AppendDocument further down.
				int index = Number(2196);
				int rowCount = SingletonHolder120.Invoke(ComboDataSource.Invoke(rows));
				for (; index < rowCount && index < Number(2204); index += Number(2200))
				{
					// The first field of each set is column 9465 alone when column 9541 passes the
					// check. Otherwise it is columns 9465 and 9541 joined by resource 14207.
					SetField(DefaultHolder119.Run(Text(14137), SingletonHolder138.Run(ref index), Text(14204)), DefaultHolder99.Run(Cell(rows, index, Text(9541))) ? Trimmed(rows, index, Text(9465)) : DefaultHolder119.Run(Trimmed(rows, index, Text(9465)), Text(14207), Trimmed(rows, index, Text(9541))));
					SetField(DefaultHolder119.Run(Text(14214), SingletonHolder138.Run(ref index), Text(14204)), Trimmed(rows, index, Text(9507)));
					SetField(DefaultHolder119.Run(Text(14235), SingletonHolder138.Run(ref index), Text(14204)), Trimmed(rows, index, Text(9409)));
					SetField(DefaultHolder119.Run(Text(14272), SingletonHolder138.Run(ref index), Text(14204)), Trimmed(rows, index, Text(9355)));
					SetField(DefaultHolder119.Run(Text(14291), SingletonHolder138.Run(ref index), Text(14204)), Trimmed(rows, index, Text(9579)));
				}
				SetField(Text(14334), Cell(record, Number(2208), Text(14334)));
				// When this column passes the check, marker becomes resource 5841 and is later
				// passed to every AppendDocument call. Otherwise marker stays empty and field
				// 14410 is not written here.
				if (SingletonHolder0632.Run(Cell(record, Number(2212), Text(14393)), Text(11495)))
				{
					marker = Text(5841);
					SetField(Text(14393), marker);
					string selected = string.Empty;
					char[] separators = new char[Number(2216)];
					separators[Number(2220)] = (char)Number(2224);
					separators[Number(2228)] = (char)Number(2232);
					// Column 14410 is split on the two separator characters. Each integer in the
					// embedded range whose text appears among the pieces is added to selected.
					string[] values = Holder119.Invoke(Cell(record, Number(2236), Text(14410)), separators);
					bool first = (byte)Number(2240) != 0;
					for (int item = Number(2244); item <= Number(2256); item += Number(2252))
					{
						if (values.Contains(SingletonHolder138.Run(ref item)))
						{
							// The first match is written bare and clears the flag. Each later
							// match is appended through format resource 14441, so matches appear
							// in ascending order.
							if (first)
							{
								first = (byte)Number(2248) != 0;
								selected = SingletonHolder138.Run(ref item);
							}
							else
							{
								selected = Holder059.Run(selected, SingletonHolder088.Run(Text(14441), (object)item));
							}
						}
					}
					SetField(Text(14410), selected);
				}
				SetField(Text(14452), Mark(Cell(record, Number(2260), Text(14452)), string.Empty));
				SetField(Text(14459), Cell(record, Number(2264), Text(14459)));
				// The header data comes from the table returned by DefaultHolder05, which is
				// fetched again on every read. nameText is column 1238 alone when column 14498
				// passes the check. Otherwise it is columns 1238 and 14498 combined with resource
				// 13174.
				string nameText = DefaultHolder99.Run(Cell(DefaultHolder05.Run(), Number(2268), Text(14498))) ? Trimmed(DefaultHolder05.Run(), Number(2280), Text(1238)) : SelfInstanceHolder040.Run(Text(13174), Trimmed(DefaultHolder05.Run(), Number(2272), Text(1238)), Trimmed(DefaultHolder05.Run(), Number(2276), Text(14498)));
				string headerFormat = Text(14513);
				object[] headerParts = new object[Number(2284)];
				headerParts[Number(2288)] = Trimmed(DefaultHolder05.Run(), Number(2292), Text(1219));
				headerParts[Number(2296)] = nameText;
				headerParts[Number(2300)] = Trimmed(DefaultHolder05.Run(), Number(2304), Text(1253));
				headerParts[Number(2308)] = Trimmed(DefaultHolder05.Run(), Number(2312), Text(1262));
				headerParts[Number(2316)] = Trimmed(DefaultHolder05.Run(), Number(2320), Text(1273));
				// Format resource 14513 receives the five parts in positions taken from embedded
				// numbers.
				string headerText = SelfInstanceHolder039.Run(headerFormat, headerParts);
				SetField(Text(14554), headerText);
				SetField(Text(14607), Cell(record, Number(2324), Text(14607)));
				SetField(Text(14678), Cell(record, Number(2328), Text(14678)));
				SetField(Text(14735), Cell(record, Number(2332), Text(14735)));
				if (Holder042.Run())
				{
					// Images are placed only when the gate is on and the images table holds more
					// rows than the embedded threshold.
					if (SingletonHolder120.Invoke(ComboDataSource.Invoke(images)) > Number(2336))
					{
						// showSignature starts from an embedded byte. If column 14794 passes the
						// check against 14817, the value is set and field 4979 is written
						// directly. Otherwise column 14830 is matched against four values, and the
						// fourth value defers to column 14871. A value that matches nothing keeps
						// the starting flag.
						bool showSignature = (byte)Number(2340) != 0;
						if (SingletonHolder0632.Run(Cell(record, Number(2344), Text(14794)), Text(14817)))
						{
							showSignature = (byte)Number(2348) != 0;
							SetField(Text(4979), Cell(record, Number(2352), Text(14794)));
						}
						else
						{
							string choice = Cell(record, Number(2356), Text(14830));
							if (SingletonHolder0632.Run(choice, Text(14859)))
							{
								showSignature = (byte)Number(2360) != 0;
							}
							else if (SingletonHolder0632.Run(choice, Text(14862)))
							{
								showSignature = (byte)Number(2364) != 0;
							}
							else if (SingletonHolder0632.Run(choice, Text(14865)))
							{
								showSignature = (byte)Number(2368) != 0;
							}
							else if (SingletonHolder0632.Run(choice, Text(14868)))
							{
								string secondChoice = Cell(record, Number(2372), Text(14871));
								if (SingletonHolder0632.Run(secondChoice, Text(14859)))
								{
									showSignature = (byte)Number(2376) != 0;
								}
								else if (SingletonHolder0632.Run(secondChoice, Text(14862)))
								{
									showSignature = (byte)Number(2380) != 0;
								}
								else if (SingletonHolder0632.Run(secondChoice, Text(14865)))
								{
									showSignature = (byte)Number(2384) != 0;
								}
								else if (SingletonHolder0632.Run(secondChoice, Text(14908)))
								{
									showSignature = (byte)Number(2388) != 0;
								}
							}
						}
						// Reuses the enumerator variable now that the first one has been disposed.
						enumerator = SingletonHolder0682.Invoke(ComboDataSource.Invoke(images));
						try
						{
							while (Holder143.Invoke(enumerator))
							{
								DataRow imageRow = (DataRow)SingletonHolder105.Invoke(enumerator);
								try
								{
									// The bitmap is fetched through connection using columns 14911
									// and 14926 of the image row. If anything in this block
									// throws, the catch takes it and the loop moves on to the next
									// image row, so that image's fields stay unset.
									Bitmap image = (Bitmap)Holder142.Run(SharedHolder92.Invoke(connection, Holder047.Run(SingletonHolder1412.Invoke(imageRow, Text(14911))), Holder047.Run(SingletonHolder1412.Invoke(imageRow, Text(14926)))));
									SingletonHolder0482.Invoke(image, SingletonHolder0962.Run());
									// The image is registered with the library, and the returned
									// id is passed on. Width and height start from embedded
									// doubles that cases 0 and 2 use.
									int imageId = InstanceHolder01.Invoke(pdfLibrary, ImageDataHolder.Run(image), Number(2392));
									SingletonHolder081.Invoke(pdfLibrary, imageId);
									SelfInstanceHolder069.Invoke(pdfLibrary, Number(2396));
									double width = EmbeddedBlob.ReadDouble(2400);
									double height = EmbeddedBlob.ReadDouble(2408);
									int left = Number(2416);
									int top = Number(2420);
									// The case is picked by the same column 14926 used to load the
									// image. Case 0 places the image only. Case 1 places it at its
									// own size, and only when showSignature is set, then writes
									// date field 14935 and field 4979. Case 2 places it and writes
									// date field 15005. Any other value places nothing.
									switch (Holder047.Run(SingletonHolder1412.Invoke(imageRow, Text(14926))))
									{
									case 0:
										Holder054.Invoke(pdfLibrary, Number(2424));
										left = Number(2428);
										top = Number(2432);
										Holder071.Invoke(pdfLibrary, left, top, width, height);
										break;
									case 1:
										if (showSignature)
										{
											Holder054.Invoke(pdfLibrary, Number(2436));
											left = Number(2440);
											top = Number(2444);
											Holder071.Invoke(pdfLibrary, left, top, EmbeddedBlob.ReadDouble(2448), EmbeddedBlob.ReadDouble(2456));
											date = SingletonHolder0342.Run(Value(record, Number(2464), Text(14976)));
											SetField(Text(14935), InstanceHolderTwo.Run(ref date));
											SetField(Text(4979), Cell(record, Number(2468), Text(14794)));
										}
										break;
									case 2:
										Holder054.Invoke(pdfLibrary, Number(2472));
										left = Number(2476);
										top = Number(2480);
										Holder071.Invoke(pdfLibrary, left, top, width, height);
										date = SingletonHolder0342.Run(Value(record, Number(2484), Text(15054)));
										SetField(Text(15005), InstanceHolderTwo.Run(ref date));
										break;
									}
								}
								catch
								{
								}
							}
						}
						finally
						{
							IDisposable disposable = enumerator as IDisposable;
							if (disposable != null)
							{
								SharedHolder5.Invoke(disposable);
							}
						}
						// Written after every image row has been handled, whatever happened in the
						// loop.
						date = SingletonHolder0342.Run(Value(record, Number(2488), Text(15130)));
						SetField(Text(15085), InstanceHolderTwo.Run(ref date));
						// This block runs only when column 14067 passes the Holder016 check and
						// column 15157 fails the DefaultHolder99 check. Column 15157 is then
						// written into three fields through three different formats.
						if (Holder016.Run(Cell(record, Number(2492), Text(14067)), Text(11495)))
						{
							if (!DefaultHolder99.Run(Cell(record, Number(2496), Text(15157))))
							{
								SetField(Text(15178), SingletonHolder088.Run(Text(15249), (object)SingletonHolder0342.Run(Value(record, Number(2500), Text(15157)))));
								SetField(Text(15262), SingletonHolder088.Run(Text(15329), (object)SingletonHolder0342.Run(Value(record, Number(2504), Text(15157)))));
								SetField(Text(15342), SingletonHolder088.Run(Text(15411), (object)SingletonHolder0342.Run(Value(record, Number(2508), Text(15157)))));
								SetField(Text(15428), Cell(record, Number(2512), Text(15485)));
								// Column 14830 sets at most one of four fields to resource 5841.
								string choice = Cell(record, Number(2516), Text(14830));
								if (SingletonHolder0632.Run(choice, Text(14859)))
								{
									SetField(Text(15504), Text(5841));
								}
								else if (SingletonHolder0632.Run(choice, Text(14862)))
								{
									SetField(Text(15529), Text(5841));
								}
								else if (SingletonHolder0632.Run(choice, Text(14865)))
								{
									SetField(Text(15552), Text(5841));
								}
								else if (SingletonHolder0632.Run(choice, Text(14868)))
								{
									SetField(Text(15581), Text(5841));
								}
								// Column 14871 marks one more field. For its first three values it
								// also writes a date read from column 15666.
								if (!DefaultHolder99.Run(Cell(record, Number(2520), Text(14871))))
								{
									choice = Cell(record, Number(2524), Text(14871));
									if (SingletonHolder0632.Run(choice, Text(14859)))
									{
										SetField(Text(15606), Text(5841));
										date = SingletonHolder0342.Run(Value(record, Number(2528), Text(15666)));
										SetField(Text(15631), InstanceHolderTwo.Run(ref date));
									}
									else if (SingletonHolder0632.Run(choice, Text(14862)))
									{
										SetField(Text(15695), Text(5841));
										date = SingletonHolder0342.Run(Value(record, Number(2532), Text(15666)));
										SetField(Text(15718), InstanceHolderTwo.Run(ref date));
									}
									else if (SingletonHolder0632.Run(choice, Text(14865)))
									{
										SetField(Text(15751), Text(5841));
										date = SingletonHolder0342.Run(Value(record, Number(2536), Text(15666)));
										SetField(Text(15780), InstanceHolderTwo.Run(ref date));
									}
									else if (SingletonHolder0632.Run(choice, Text(14908)))
									{
										SetField(Text(15819), Text(5841));
									}
								}
							}
						}
					}
				}
				// Visits pages from the count the library returns down to the embedded limit. With
				// the gate on, three embedded page numbers are skipped; otherwise every visited
				// page goes to PdfPageSelector.
				for (int page = SingletonHolder0332.Invoke(pdfLibrary); page > Number(2556); page -= Number(2552))
				{
					if (Holder042.Run())
					{
						if (page != Number(2540) && page != Number(2544) && page != Number(2548))
						{
							PdfPageSelector.Invoke(pdfLibrary, page);
						}
					}
					else
					{
						PdfPageSelector.Invoke(pdfLibrary, page);
					}
				}
				if (!Holder042.Run())
				{
					// Runs only when the gate is off, with eight embedded numbers passed through
					// InstanceHolder09.
					InstanceHolder51.Invoke(pdfLibrary, "", "", Number(2560), InstanceHolder09.Invoke(pdfLibrary, Number(2564), Number(2568), Number(2572), Number(2576), Number(2580), Number(2584), Number(2588), Number(2592)));
				}
				// The library gets outputPath here, before AppendDocument and OpenSupportMail,
				// which both take the same path.
				SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);
				// Rows past an embedded count become extra pages. pageCount is the quotient of the
				// overflow by an embedded divisor, plus one more page when the remainder reaches
				// an embedded threshold, so a partly filled last group still gets a page.
				if (rowCount > Number(2596))
				{
					int overflow = rowCount - Number(2600);
					int pageCount = Holder048.Run(Holder086.Run(DefaultHolder120.Run(overflow / Number(2604))));
					if (overflow % Number(2608) >= Number(2612))
					{
						pageCount += Number(2616);
					}
					int start = Number(2620);
					// start moves forward by a fixed embedded step for each page. ReadTableValue
					// gets that start, rowCount and the page number together with rows, recordId,
					// a record column, marker and column 14410.
					for (int page = Number(2624); page <= pageCount; page += Number(2644))
					{
						AppendDocument(ReadTableValue(start, rowCount, page, rows, recordId, Cell(record, Number(2628), Text(11054)), marker, Cell(record, Number(2632), Text(14410))), outputPath, Number(2636) != 0);
						start += Number(2640);
					}
				}
				// Called last, after the file at outputPath has been handed to the library and any
				// extra pages appended.
				OpenSupportMail(outputPath);
			}
		}
	}
}
