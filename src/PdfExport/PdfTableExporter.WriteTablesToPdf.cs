/*
 * Builds an output document by handing a template path to pdfLibrary. If that call returns the
 * expected code, it sets named entries through SingletonHolder14, taking values from recordTable
 * and from the first item rows of itemTable, and then passes the output path back to pdfLibrary.
 * When itemTable holds more rows than a threshold, the method works out a page count and, for each
 * page, feeds ExportTableToPdf's result to WriteTextField along with the same output path. The
 * output path is built once from a special folder, the current time and a recordTable value, and
 * every later step reuses it, ending with OpenDocument. pdfLibrary is instance state shared by all
 * these calls, and each entry is set on it before the output path is passed in.
 */
using System;
using System.Data;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		/// <summary>
		/// recordTable supplies single values looked up by a row index and a column key; itemTable
		/// supplies one row per item, and its count drives both the first pass and the paging
		/// below.
		/// </summary>
		public void WriteTablesToPdf(DataTable recordTable, DataTable itemTable)
		{
			// itemCount is copied into a local once, so every later bound and page calculation
			// uses this snapshot rather than re-reading itemTable.
			int itemCount = InstanceHolder108.Invoke(SingletonHolder272.Invoke(itemTable));
			// pageCount starts from a ResourceBlob value and is replaced in the paging branch
			// before it is read there.
			int pageCount = ResourceBlob.ReadInt32(4924);
			// The path checked here joins a special folder, cast from a ResourceBlob integer, with
			// a fixed name; SelfHolder141 is called on a path built with the same name only when
			// Sentinel121 returns false.
			if (!Sentinel121.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(4928)), StringTable.Get(22162))))
			{
				SelfHolder141.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(4932)), StringTable.Get(22162)));
			}
			// templatePath is assembled from InstanceHolder0733 and SharedHolder048 plus a fixed
			// file name and does not depend on either table.
			string templatePath = InstanceHolder1102.Call(SharedHolder048.Invoke(InstanceHolder0733.Call()), StringTable.Get(22199));
			string documentsFolder = SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(4936));
			// now is taken once and passed by ref into the format call, so the file name reflects
			// a single moment.
			DateTime now = Sentinel088.Call();
			// outputPath joins the documents folder, a fixed name and a normalized string made of
			// the formatted time, a fixed piece and the recordTable value under the column key
			// that later fills another entry and is passed to ExportTableToPdf; NormalizeText runs
			// on that combined name only, not on the folder part.
			string outputPath = InstanceHolder010.Call(documentsFolder, StringTable.Get(22162), NormalizeText(SelfHolder100.Call(Sentinel053.Call(ref now, StringTable.Get(4633)), StringTable.Get(4530), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4940)), StringTable.Get(22246))), StringTable.Get(22309))));
			// Anything is written or opened only when this call on templatePath, with an empty
			// second argument, returns the expected ResourceBlob code; any other result ends the
			// method with no output and no OpenDocument call.
			if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(4944))
			{
				// Each call sets one named entry on pdfLibrary: the name is a fixed string and the
				// value is a recordTable value found by a ResourceBlob row index and a column key,
				// then converted through InstanceHolder0683.
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8443), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4948)), StringTable.Get(22344))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22379), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4952)), StringTable.Get(22396))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8462), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4956)), StringTable.Get(22429))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22464), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4960)), StringTable.Get(22483))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22520), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4964)), StringTable.Get(22535))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22570), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4968)), StringTable.Get(22587))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22624), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4972)), StringTable.Get(22637))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22666), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4976)), StringTable.Get(22683))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22720), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4980)), StringTable.Get(22747))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22790), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4984)), StringTable.Get(22819))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22858), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4988)), StringTable.Get(22887))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22926), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4992)), StringTable.Get(22947))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22978), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(4996)), StringTable.Get(22999))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23030), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5000)), StringTable.Get(23045))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23070), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5004)), StringTable.Get(23085))));
				// For these entries Sentinel026 compares the looked-up value with one fixed
				// string, and the entry receives one of two fixed strings; any value Sentinel026
				// does not report as matching, including an empty one, gets the second string.
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23110), Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5008)), StringTable.Get(23127))), StringTable.Get(11468)) ? StringTable.Get(17446) : StringTable.Get(23160));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23167), Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5012)), StringTable.Get(23182))), StringTable.Get(11468)) ? StringTable.Get(17446) : StringTable.Get(23160));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23213), Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5016)), StringTable.Get(23228))), StringTable.Get(11468)) ? StringTable.Get(17446) : StringTable.Get(23160));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23259), Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5020)), StringTable.Get(23274))), StringTable.Get(11468)) ? StringTable.Get(17446) : StringTable.Get(23160));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23305), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5024)), StringTable.Get(22246))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23318), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5028)), StringTable.Get(23347))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23400), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5032)), StringTable.Get(23441))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23498), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5036)), StringTable.Get(23535))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23592), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5040)), StringTable.Get(23631))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23690), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5044)), StringTable.Get(23725))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23776), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5048)), StringTable.Get(23793))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23836), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5052)), StringTable.Get(23855))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23910), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5056)), StringTable.Get(23931))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(23988), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5060)), StringTable.Get(24005))));
				// This entry combines two recordTable values from different row indices, joined by
				// InstanceHolder010 with a fixed middle string between them.
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(24054), InstanceHolder010.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5064)), StringTable.Get(24079))), StringTable.Get(1196), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5068)), StringTable.Get(24116)))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(24155), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5072)), StringTable.Get(24194))));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(24249), Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5076)), StringTable.Get(24264))), StringTable.Get(11468)) ? StringTable.Get(17446) : StringTable.Get(23160));
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(6757), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5080)), StringTable.Get(24293))));
				// The loop stops at whichever comes first, the end of itemTable or a cap read from
				// ResourceBlob, so this pass writes at most that many item rows no matter how
				// large itemTable is; the step is also a ResourceBlob value.
				for (int row = ResourceBlob.ReadInt32(5084); row < itemCount && row < ResourceBlob.ReadInt32(5136); row += ResourceBlob.ReadInt32(5132))
				{
					// line is one column of the current item row; it is split below and only one
					// of its parts is used.
					string line = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), row), StringTable.Get(24338)));
					// The separator array holds one fixed character at the index set on the next
					// line; any other slots keep the default char value.
					char[] separator = new char[ResourceBlob.ReadInt32(5088)];
					separator[ResourceBlob.ReadInt32(5092)] = (char)ResourceBlob.ReadInt32(5096);
					// Indexing parts below throws IndexOutOfRangeException if the split returns
					// fewer elements than the index read from ResourceBlob.
					string[] parts = InstanceHolder0173.Invoke(line, separator);
					// Entry names are a fixed prefix plus the text SelfHolder013 makes from
					// fieldIndex, which is row plus a per-column offset; for instance, with offset
					// k, row 3 writes under the prefix followed by the text for 3 + k, so each
					// item row gets its own set of names.
					int fieldIndex = row + ResourceBlob.ReadInt32(5100);
					SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(24361), SelfHolder013.Call(ref fieldIndex)), parts[ResourceBlob.ReadInt32(5104)]);
					fieldIndex = row + ResourceBlob.ReadInt32(5108);
					// The remaining columns are each passed through SingletonHolder1 before being
					// set, unlike the split part above, which is set as it is.
					SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(16059), SelfHolder013.Call(ref fieldIndex)), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), row), StringTable.Get(9355)))));
					fieldIndex = row + ResourceBlob.ReadInt32(5112);
					SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(10079), SelfHolder013.Call(ref fieldIndex)), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), row), StringTable.Get(9465)))));
					fieldIndex = row + ResourceBlob.ReadInt32(5116);
					SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(10127), SelfHolder013.Call(ref fieldIndex)), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), row), StringTable.Get(9541)))));
					fieldIndex = row + ResourceBlob.ReadInt32(5120);
					SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(10110), SelfHolder013.Call(ref fieldIndex)), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), row), StringTable.Get(9507)))));
					fieldIndex = row + ResourceBlob.ReadInt32(5124);
					SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(24376), SelfHolder013.Call(ref fieldIndex)), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), row), StringTable.Get(9579)))));
					fieldIndex = row + ResourceBlob.ReadInt32(5128);
					SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(10046), SelfHolder013.Call(ref fieldIndex)), SingletonHolder1.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), row), StringTable.Get(9409)))));
				}
				// outputPath is handed to pdfLibrary only after all first-pass entries are set;
				// the paging calls below receive the same path.
				SingletonHolder57.Invoke(pdfLibrary, outputPath);
				// Paging happens only when itemCount exceeds a ResourceBlob threshold; otherwise
				// the method goes straight to OpenDocument.
				if (itemCount > ResourceBlob.ReadInt32(5140))
				{
					// remaining is itemCount minus a fixed ResourceBlob amount, the rows left for
					// the extra pages.
					int remaining = itemCount - ResourceBlob.ReadInt32(5144);
					// pageCount comes from dividing remaining by a per-page value and passing the
					// result through three conversions. For instance, with 45 remaining and a
					// per-page value of 20, integer division gives 2, and the check below adds a
					// page when the leftover 5 reaches its threshold.
					pageCount = InstanceHolder0032.Call(InstanceHolder056.Call(SingletonHolder76.Call(remaining / ResourceBlob.ReadInt32(5148))));
					if (remaining % ResourceBlob.ReadInt32(5152) >= ResourceBlob.ReadInt32(5156))
					{
						pageCount += ResourceBlob.ReadInt32(5160);
					}
					// startRow and page start at ResourceBlob values; each iteration advances both
					// by fixed steps, and the loop runs while page does not exceed pageCount.
					int startRow = ResourceBlob.ReadInt32(5164);
					int page = ResourceBlob.ReadInt32(5168);
					while (page <= pageCount)
					{
						// Each page calls ExportTableToPdf with the current startRow, the total
						// itemCount, the page number, itemTable and two recordTable values, and
						// WriteTextField takes that result with outputPath and a flag set by
						// comparing a ResourceBlob value to zero.
						WriteTextField(ExportTableToPdf(startRow, itemCount, page, itemTable, InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5172)), StringTable.Get(22246))), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(recordTable), ResourceBlob.ReadInt32(5176)), StringTable.Get(24293)))), outputPath, ResourceBlob.ReadInt32(5180) != 0);
						startRow += ResourceBlob.ReadInt32(5184);
						page += ResourceBlob.ReadInt32(5188);
					}
				}
				// OpenDocument runs once, after the first pass and any extra pages, and only when
				// the template call above returned the expected code.
				OpenDocument(outputPath);
			}
		}
	}
}
