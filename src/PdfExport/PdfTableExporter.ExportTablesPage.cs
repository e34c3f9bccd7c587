/*
 * Fills a PDF template with rows from a DataTable and returns the output file name it builds. A
 * condition picks a grid type and a per-page line limit, which choose the template. The output
 * name is built from a time stamp, filePath and fixture. If loading the template gives the
 * expected result, the page number, status and each row's columns are written into line-keyed
 * entries. A field loop and one more call then run before the file is saved.
 */
using System;
using System.Data;

using DebenuPDFLibraryDLL1011;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		public string ExtractPages(int firstLix, int lastLix, int fixture, DataTable data, string filePath, int status, bool includeFees)
		{
			// Both branches below set this and the line limit, so their starting values are never
			// used.
			string gridType = string.Empty;

			int LinesCountPerPage = ResourceBlob.ReadInt32(6544);
			if (SingletonHolder30.Invoke())
			{
				gridType = StringTable.Get(26484);
				LinesCountPerPage = ResourceBlob.ReadInt32(6548);
			}
			else
			{
				gridType = StringTable.Get(26555);
				LinesCountPerPage = ResourceBlob.ReadInt32(6552);
			}

			// The template path joins a base location with the chosen grid type.
			string templatePath = InstanceHolder1102.Invoke(SharedHolder048.Call(InstanceHolder0733.Invoke()), gridType);

			string pdfDir = SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(6556));
			string subDir = StringTable.Get(25679);

			// Slots are filled by index and joined into one name, so each index read here must be
			// a distinct slot within the array's length.
			string[] args = new string[ResourceBlob.ReadInt32(6560)];
			int stampIndex = ResourceBlob.ReadInt32(6564);
			DateTime now = Sentinel088.Invoke();
			args[stampIndex] = Sentinel053.Invoke(ref now, StringTable.Get(4633));
			args[ResourceBlob.ReadInt32(6568)] = StringTable.Get(8183);
			args[ResourceBlob.ReadInt32(6572)] = filePath;
			args[ResourceBlob.ReadInt32(6576)] = StringTable.Get(26618);
			args[ResourceBlob.ReadInt32(6580)] = SelfHolder013.Invoke(ref fixture);
			args[ResourceBlob.ReadInt32(6584)] = StringTable.Get(21443);
			// The name is built before the template is loaded, so it is returned even when nothing
			// is saved.
			string filename = InstanceHolder010.Invoke(pdfDir, subDir, NormalizeText(Sentinel032.Invoke(args)));

			// On any other result, no page is written and no file is saved here.
			if (InstanceHolder0042.Call(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(6588))
			{
				PDFLibrary pdf = pdfLibrary;

				int pageNumber = fixture + ResourceBlob.ReadInt32(6592);
				SingletonHolder14.Call(pdf, StringTable.Get(26367), SelfHolder013.Invoke(ref pageNumber));
				SingletonHolder14.Call(pdf, StringTable.Get(26378), SelfHolder013.Invoke(ref status));

				// rowNumber is the printed row label, yFixture indexes rows in data, and
				// currentLine counts slots on this page.
				int rowNumber = firstLix + ResourceBlob.ReadInt32(6596);
				int yFixture = firstLix;
				int currentLine = ResourceBlob.ReadInt32(6600);
				// Rows stop at lastLix (exclusive) or at the per-page line limit, whichever comes
				// first, so later rows need another call.
				while (yFixture < lastLix && currentLine <= LinesCountPerPage)
				{
					// The line text suffixes every key, so each row fills its own set of entries.
					string line = SelfHolder013.Invoke(ref currentLine);
					var row = SelfHolder121.Call(SingletonHolder272.Call(data), yFixture);

					SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(26389), line), SelfHolder013.Invoke(ref rowNumber));
					SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(10046), line), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.Get(9409)))));
					SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(10079), line), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.Get(9465)))));
					SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(10127), line), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.Get(9541)))));
					SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(10110), line), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.Get(9507)))));
					SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(16059), line), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.Get(9355)))));
					SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(24528), line), SingletonHolder1.Call(InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.Get(9579)))));
					// This extra column is written only when includeFees is false, and without the
					// outer conversion the other columns get.
					if (!includeFees)
					{
						SingletonHolder14.Call(pdf, InstanceHolder1102.Invoke(StringTable.Get(26400), line), InstanceHolder0683.Call(InstanceHolder004.Call(row, StringTable.Get(2219))));
					}

					yFixture += ResourceBlob.ReadInt32(6604);
					currentLine += ResourceBlob.ReadInt32(6608);
					rowNumber += ResourceBlob.ReadInt32(6612);
				}

				// Field indices are visited from the count reported for pdf downward to a fixed
				// lower bound.
				for (int fieldIndex = SingletonHolder141.Call(pdf); fieldIndex > ResourceBlob.ReadInt32(6620); fieldIndex -= ResourceBlob.ReadInt32(6616))
				{
					SelfHolder072.Call(pdf, fieldIndex);
				}

				SharedHolder030.Call(pdf, "", "", ResourceBlob.ReadInt32(6624), Sentinel137.Call(pdf, ResourceBlob.ReadInt32(6628), ResourceBlob.ReadInt32(6632), ResourceBlob.ReadInt32(6636), ResourceBlob.ReadInt32(6640), ResourceBlob.ReadInt32(6644), ResourceBlob.ReadInt32(6648), ResourceBlob.ReadInt32(6652), ResourceBlob.ReadInt32(6656)));
				// The file is saved under the name that is also returned.
				SingletonHolder57.Call(pdf, filename);
			}
			return filename;
		}
	}
}
