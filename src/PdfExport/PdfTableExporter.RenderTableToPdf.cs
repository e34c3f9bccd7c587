/*
 * Fills a PDF form template with one page of rows from a DataTable, then flattens the form fields,
 * encrypts the document and saves it to a file named per page. File names, field titles, column
 * names and loop limits all come from StringTable and ResourceBlob lookups. The output path is
 * built before the template is loaded, so callers get it back whether or not anything was written.
 */
using System;
using System.Data;
using System.IO;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		public string RenderTableToPdf(int firstRow, int rowCount, int pageNumber, DataTable table, string baseName, string title, string subtitle)
		{
			string templateFile = string.Concat(Path.GetTempPath(), StringTable.Get(18888));
			// The page number goes into the file name, so each page gets its own file; the whole
			// name passes through NormalizeText, but the folder parts do not.
			string outputFile = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(3524)), StringTable.Get(18012), NormalizeText(string.Concat(baseName, StringTable.Get(9919), pageNumber.ToString(), StringTable.Get(18937))));
			// Everything below runs only when LoadFromFile returns the value stored in
			// ResourceBlob; on any other result no file is saved.
			if (pdfLibrary.LoadFromFile(templateFile, "") == ResourceBlob.ReadInt32(3528))
			{
				int row = firstRow;
				// fieldIndex counts form field slots separately from row, so each page starts
				// filling at its own slot whatever its first row is.
				int fieldIndex = ResourceBlob.ReadInt32(3532);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18968), title);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18819), subtitle);
				// The loop ends at rowCount or at a page limit built from pageNumber, whichever
				// comes first.
				while (row < rowCount && row <= pageNumber * ResourceBlob.ReadInt32(3544) + ResourceBlob.ReadInt32(3548))
				{
					// Each row's fields are named by a prefix plus fieldIndex; a missing column
					// name makes the DataTable indexer throw.
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(18989), fieldIndex.ToString()), table.Rows[row][StringTable.Get(18673)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(17746), fieldIndex.ToString()), table.Rows[row][StringTable.Get(9355)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(17805), fieldIndex.ToString()), table.Rows[row][StringTable.Get(9579)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(17832), fieldIndex.ToString()), table.Rows[row][StringTable.Get(9507)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(17845), fieldIndex.ToString()), table.Rows[row][StringTable.Get(17860)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(17873), fieldIndex.ToString()), table.Rows[row][StringTable.Get(17890)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(17905), fieldIndex.ToString()), table.Rows[row][StringTable.Get(9409)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.Get(17757), fieldIndex.ToString()), table.Rows[row][StringTable.Get(17782)].ToString());
					row += ResourceBlob.ReadInt32(3536);
					fieldIndex += ResourceBlob.ReadInt32(3540);
				}
				// Fields are flattened counting down from FormFieldCount.
				for (int field = pdfLibrary.FormFieldCount(); field > ResourceBlob.ReadInt32(3556); field -= ResourceBlob.ReadInt32(3552))
				{
					pdfLibrary.FlattenFormField(field);
				}
				pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(3560), pdfLibrary.EncodePermissions(ResourceBlob.ReadInt32(3564), ResourceBlob.ReadInt32(3568), ResourceBlob.ReadInt32(3572), ResourceBlob.ReadInt32(3576), ResourceBlob.ReadInt32(3580), ResourceBlob.ReadInt32(3584), ResourceBlob.ReadInt32(3588), ResourceBlob.ReadInt32(3592)));
				pdfLibrary.SaveToFile(outputFile);
			}
			// The path is returned even if the template failed to load.
			return outputFile;
		}
	}
}
