/*
 * Fills a template held by the shared pdfLibrary with one page of table rows and returns the path
 * it builds for the result. The path comes from a special folder, a fixed subfolder and a file
 * name joined from a timestamp, namePart and the page number. The template is opened with
 * pdfLibrary. Only when that call returns the expected value are the rows written, closingValue
 * set, two further pdfLibrary calls made and the output path passed to Plover.
 */
using System;
using System.Data;

namespace Singletons
{
	internal partial class CustomerPdfWriter : System.IDisposable
	{
		/// <summary>
		/// Rows from startRow up to but not including endRow are used, and lineNumber caps how many
		/// fit on the page. The caller chooses the row range for each page.
		/// </summary>
		private string ExportPageRows(int startRow, int endRow, int pageNumber, System.Data.DataTable table, string namePart, string closingValue)
		{
			string templatePath = InstanceHolder10910
				.Call(InstanceHolder0506.Invoke(
				Jasper.Call()), StringResources.GetString(129119));
			string folderPath =
			FolderLocator.Call(
			(System.Environment.SpecialFolder)IntConstants.GetFlag(11508));
			string subFolder = StringResources.GetString(126895);
			// The array is sized by a constant, and six slots are filled below. Their order sets
			// the order of the pieces in the file name.
			string[] nameParts = new string[IntConstants.GetFlag(11512)];
			// namePartsRef points to the same array as nameParts, so a write through either one
			// fills the same slot.
			string[] namePartsRef = nameParts;
			int firstIndex = IntConstants.GetFlag(11516);
			string outputPath;
			// The current time is read once here and formatted into the first name part.
			System.DateTime now = SingletonHolder0765.Call();
			namePartsRef[firstIndex] = InstanceHolder0594.Call(ref now, StringResources.GetString(785));
			nameParts[IntConstants.GetFlag(11520)] = StringResources.GetString(629);
			nameParts[IntConstants.GetFlag(11524)] = namePart;
			nameParts[IntConstants.GetFlag(11528)] = StringResources.GetString(7978);
			nameParts[IntConstants.GetFlag(11532)] = SingletonHolder078.Call(ref pageNumber);
			nameParts[IntConstants.GetFlag(11536)] =
			StringResources.GetString(129168);
			// The joined name parts go through NormalizeText before they are combined with the
			// folder and subfolder.
			outputPath = SingletonHolder1113.Call(folderPath, subFolder, NormalizeText(InstanceHolder1008.Call(nameParts)));
			// Everything that writes to the PDF depends on this result. outputPath is returned
			// either way, so a caller can get a path even when this branch did not run.
			if (SingletonHolder1095.Invoke(pdfLibrary, templatePath, "") == IntConstants.GetFlag(11540))
			{
				// rowIndex and lineNumber advance together. The loop stops at whichever limit
				// comes first: the end of the row range or the last line number.
				for (int rowIndex = startRow, lineNumber = IntConstants.GetFlag(11544); rowIndex < endRow &&
				lineNumber <= IntConstants.GetFlag(11572);
				rowIndex +=
				IntConstants.GetFlag(11564), lineNumber +=
				IntConstants.GetFlag(11568))
				{
					// This column's text is split on one separator character, and only one element
					// of the result is written to the line's first field.
					string cellText = StaticHolder013.Invoke(SingletonHolder0132.
					Invoke(InstanceHolder044.
					Invoke(InstanceHolder713.
					Invoke(table), rowIndex), StringResources.
					GetString(11358)));
					char[] separators = new char[IntConstants.GetFlag(11548)];
					separators[IntConstants.GetFlag(11552)] =
					(char)IntConstants.GetFlag(11556);
					string[] splitParts =
					InstanceHolder634.Invoke(cellText, separators);
					// Each field name is a resource prefix combined with the text of lineNumber,
					// so each row lands in its own numbered line of fields.
					StaticHolder107.Invoke(pdfLibrary,
					InstanceHolder10910.Call(StringResources.GetString(129199), SingletonHolder078.Call(ref lineNumber)), splitParts[
					IntConstants.GetFlag(11560)]);
					int fieldResult1 =
					StaticHolder107.Invoke(pdfLibrary, InstanceHolder10910.Call(StringResources.
					GetString(122358), SingletonHolder078.Call(ref
					lineNumber)), SingletonHolder0582.Invoke(StaticHolder013.
					Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), rowIndex), StringResources.GetString(11111)))));
					int fieldResult2 =
					StaticHolder107.Invoke(pdfLibrary, InstanceHolder10910.Call(StringResources.
					GetString(7264), SingletonHolder078.Call(ref
					lineNumber)), SingletonHolder0582.Invoke(StaticHolder013.
					Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), rowIndex), StringResources.GetString(11050)))));
					int fieldResult3 =
					StaticHolder107.Invoke(pdfLibrary, InstanceHolder10910.Call(StringResources.
					GetString(7312), SingletonHolder078.Call(ref
					lineNumber)), SingletonHolder0582.Invoke(StaticHolder013.
					Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), rowIndex), StringResources.GetString(49592)))));
					int fieldResult4 =
					StaticHolder107.Invoke(pdfLibrary, InstanceHolder10910.Call(StringResources.
					GetString(7295), SingletonHolder078.Call(ref
					lineNumber)), SingletonHolder0582.Invoke(StaticHolder013.
					Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), rowIndex), StringResources.GetString(11075)))));
					int fieldResult5 =
					StaticHolder107.Invoke(pdfLibrary, InstanceHolder10910.Call(StringResources.
					GetString(129238), SingletonHolder078.Call(ref
					lineNumber)), SingletonHolder0582.Invoke(StaticHolder013.
					Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), rowIndex), StringResources.GetString(11134)))));
					StaticHolder107.Invoke(pdfLibrary,
					InstanceHolder10910.Call(StringResources.
					GetString(7231), SingletonHolder078.Call(ref
					lineNumber)), SingletonHolder0582.Invoke(StaticHolder013.
					Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), rowIndex), StringResources.GetString(11086)))));
				}
				// closingValue is written once, after the row loop, to a single field whose name
				// has no line number.
				int closingResult =
				StaticHolder107.Invoke(pdfLibrary, StringResources.
				GetString(8606), closingValue);
				InstanceHolder1369.Invoke(pdfLibrary, "", "",
				IntConstants.GetFlag(11576), SingletonHolder0034.
				Invoke(pdfLibrary,
				IntConstants.GetFlag(11580), IntConstants.GetFlag(11584), IntConstants.GetFlag(11588), IntConstants.GetFlag(11592), IntConstants.GetFlag(11596), IntConstants.GetFlag(11600), IntConstants.GetFlag(11604), IntConstants.GetFlag(11608)));
				// Plover receives outputPath only after every field has been filled.
				Plover.Invoke(pdfLibrary, outputPath);
			}
			return outputPath;
		}
	}
}
