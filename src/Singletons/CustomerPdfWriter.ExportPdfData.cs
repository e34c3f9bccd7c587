/*
 * Fills a PDF form template with one part's rows from a DataTable and saves it as a flattened,
 * encrypted copy. ExportPdfData builds the output path first. Only if the template loads does it
 * fill a header field listing the selected numbers near StartRow, then numbered line fields for
 * rows from StartRow up to EndRow. It then flattens the form fields, applies permissions and
 * saves. The path is returned whether or not the template loaded, so a caller cannot tell from it
 * alone that the file exists.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DebenuPDFLibraryDLL1011;

namespace Singletons
{
	internal partial class CustomerPdfWriter : IDisposable
	{
		private string ExportPdfData(
			int StartRow, int EndRow, int PartNumber, DataTable dt, int RowIndex
			, string FileName, string FieldValue, string SelectedItems
		)
		{
			// The template path is the application base directory with a resource name appended
			// directly.
			string templateFile = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringResources.GetString(122204));
			string localDir = Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(8980));
			string subDir = StringResources.GetString(656);
			string[] nameParts = new string[IntConstants.GetFlag(8984)];
			nameParts[IntConstants.GetFlag(8988)] = DateTime.Today.ToString(StringResources.GetString(785));
			nameParts[IntConstants.GetFlag(8992)] = StringResources.GetString(629);
			nameParts[IntConstants.GetFlag(8996)] = RowIndex.ToString();
			nameParts[IntConstants.GetFlag(9000)] = StringResources.GetString(629);
			nameParts[IntConstants.GetFlag(9004)] = FileName;
			nameParts[IntConstants.GetFlag(9008)] = StringResources.GetString(3857);
			nameParts[IntConstants.GetFlag(9012)] = PartNumber.ToString();
			nameParts[IntConstants.GetFlag(9016)] = StringResources.GetString(3868);
			// Folder, subfolder and normalized name are joined by plain concatenation, so any path
			// separator has to come from the strings themselves. Today's date, RowIndex, FileName
			// and PartNumber all go into the name, so each part of one export gets its own file.
			string resultFile = string.Concat(localDir, subDir, NormalizeText(string.Concat(nameParts)));
			if (pdfLibrary.LoadFromFile(templateFile, "") == IntConstants.GetFlag(9020))
			{
				string strReplacePages = string.Empty;
				char[] splitchar = new char[IntConstants.GetFlag(9024)];
				splitchar[IntConstants.GetFlag(9028)] = (char)IntConstants.GetFlag(9032);
				splitchar[IntConstants.GetFlag(9036)] = (char)IntConstants.GetFlag(9040);
				// Each token is compared below as a whole string, so a number matches only when a
				// token is exactly its decimal text.
				string[] chkPages = SelectedItems.Split(splitchar);
				bool firsttime = IntConstants.GetFlag(9044) != 0;
				// Scans a fixed window of numbers offset from StartRow. The first match is written
				// bare, and each later match is appended through a format string, so earlier
				// matches stay at the front in ascending order.
				for (int i = StartRow + IntConstants.GetFlag(9048); i <=
						StartRow + IntConstants.GetFlag(9060); i = i + IntConstants.GetFlag(9056))
				{
					if (chkPages.Contains((i).ToString()))
					{
						if (firsttime)
						{
							firsttime = IntConstants.GetFlag(9052) != 0;
							strReplacePages = i.ToString();
						}
						else
						{
							strReplacePages = strReplacePages + string.Format(StringResources.GetString(106305), i);
						}
					}
				}

				// With no match, both header fields keep whatever the template already holds.
				if (!string.IsNullOrEmpty(strReplacePages))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(69592), FieldValue);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(122249), strReplacePages);
				}

				// lineNo numbers the template's per-line fields. The loop stops at EndRow or when
				// the numbered lines run out, whichever comes first, so rows past the last line
				// are left for another part.
				for (int rowNo = StartRow, lineNo = IntConstants.GetFlag(9064);
					rowNo < EndRow && lineNo <= IntConstants.GetFlag(9080);
					rowNo += IntConstants.GetFlag(9072), lineNo += IntConstants.GetFlag(9076))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(122282) + lineNo.ToString(),
						string.Format(StringResources.GetString(3906), rowNo + IntConstants.GetFlag(9068)));

					string nameContent;
					// Convert.ToString turns DBNull into an empty string, so an empty or missing
					// second column gives the first column alone. Otherwise both values are
					// trimmed and joined with a separator.
					if (string.IsNullOrEmpty(Convert.ToString(dt.Rows[rowNo][StringResources.GetString(49592)])))
					{
						nameContent = Convert.ToString(dt.Rows[rowNo][StringResources.GetString(11050)]).Trim();
					}
					else
					{
						nameContent = string.Concat(
							Convert.ToString(dt.Rows[rowNo][StringResources.GetString(11050)]).Trim(),
							StringResources.GetString(860),
							Convert.ToString(dt.Rows[rowNo][StringResources.GetString(49592)]).Trim());
					}
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(122297) + lineNo.ToString(), nameContent);

					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(7295) + lineNo.ToString(),
						Convert.ToString(dt.Rows[rowNo][StringResources.GetString(11075)]).Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(7231) + lineNo.ToString(),
						Convert.ToString(dt.Rows[rowNo][StringResources.GetString(11086)]).Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(122358) + lineNo.ToString(),
						Convert.ToString(dt.Rows[rowNo][StringResources.GetString(11111)]).Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(122373) + lineNo.ToString(),
						Convert.ToString(dt.Rows[rowNo][StringResources.GetString(11134)]).Trim());
				}

				// Walking from the highest index downward means flattening a field does not shift
				// the indexes still to be visited.
				for (int fieldIndex = pdfLibrary.FormFieldCount(); fieldIndex > IntConstants.GetFlag(9088); fieldIndex -= IntConstants.GetFlag(9084))
				{
					pdfLibrary.FlattenFormField(fieldIndex);
				}

				// Empty passwords with a permissions mask restrict what readers may do without
				// asking for a password to open the file.
				pdfLibrary.Encrypt("", "", IntConstants.GetFlag(9092),
					pdfLibrary.EncodePermissions(
						IntConstants.GetFlag(9096), IntConstants.GetFlag(9100), IntConstants.GetFlag(9104), IntConstants.GetFlag(9108),
						IntConstants.GetFlag(9112), IntConstants.GetFlag(9116), IntConstants.GetFlag(9120), IntConstants.GetFlag(9124)));

				pdfLibrary.SaveToFile(resultFile);

			}
			return resultFile;
		}
	}
}
