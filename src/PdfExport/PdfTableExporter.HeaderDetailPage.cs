/*
 * Fills a PDF form template with rows from a data table and saves it, flattened and encrypted,
 * under a file name built from the current time, the station and the first serial number.
 * ExportTableToPdf works through the class's shared pdfLibrary instance in a fixed order: load the
 * template, set numbered form fields row by row, flatten them, encrypt, then save.
 */
using System;
using System.Data;
using System.IO;
using DebenuPDFLibraryDLL1011;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		/// <summary>
		/// start is an inclusive and finish an exclusive row index into importTab; prn_serial_start
		/// appears only in the output file name.
		/// </summary>
		public string ExportTableToPdf(int start, int finish, int prn_serial_start, DataTable importTab, string station)
		{
			string templateFile = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(10714));
			string folder = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(1780));
			string subFolder = StringTable.Get(10204);
			string[] args = new string[ResourceBlob.ReadInt32(1784)];
			DateTime now = DateTime.Now;
			args[ResourceBlob.ReadInt32(1788)] = now.ToString(StringTable.Get(4633));
			args[ResourceBlob.ReadInt32(1792)] = StringTable.Get(4530);
			args[ResourceBlob.ReadInt32(1796)] = station;
			args[ResourceBlob.ReadInt32(1800)] = StringTable.Get(10771);
			args[ResourceBlob.ReadInt32(1804)] = prn_serial_start.ToString();
			args[ResourceBlob.ReadInt32(1808)] = StringTable.Get(10784);
			// Only the concatenated file name goes through NormalizeText; the folder and subfolder
			// are joined to it unchanged.
			string destFile = Path.Combine(folder, subFolder, NormalizeText(string.Concat(args)));
			if (pdfLibrary.LoadFromFile(templateFile, "") == ResourceBlob.ReadInt32(1812))
			{
				// Row index and field number advance together, and the loop ends at whichever
				// limit is reached first.
				for (int row = start, field = ResourceBlob.ReadInt32(1816); row < finish && field <= ResourceBlob.ReadInt32(1844); row += ResourceBlob.ReadInt32(1836), field += ResourceBlob.ReadInt32(1840))
				{
					DataRow dr = importTab.Rows[row];
					string combined = dr[StringTable.Get(9309)].ToString();
					char[] separators = new char[ResourceBlob.ReadInt32(1820)];
					separators[ResourceBlob.ReadInt32(1824)] = (char)ResourceBlob.ReadInt32(1828);
					// Splitting a value that has no separator gives one element, so such rows
					// get an empty value for the indexed part below.
					string[] parts = combined.Split(separators);
					// Each field title is a prefix plus the field number, so each numbered set of
					// fields receives one data row; these values are trimmed, the split part below
					// is not.
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10046) + field.ToString(), dr[StringTable.Get(9409)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10079) + field.ToString(), dr[StringTable.Get(9465)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10127) + field.ToString(), dr[StringTable.Get(9541)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10110) + field.ToString(), dr[StringTable.Get(9507)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10150) + field.ToString(), dr[StringTable.Get(9579)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10811) + field.ToString(), parts.Length > ResourceBlob.ReadInt32(1832) ? parts[ResourceBlob.ReadInt32(1832)] : "");
				}
				// Flattening runs from the highest field index downward.
				for (int k = pdfLibrary.FormFieldCount(); k > ResourceBlob.ReadInt32(1852); k -= ResourceBlob.ReadInt32(1848))
				{
					pdfLibrary.FlattenFormField(k);
				}
				// Both passwords are empty strings.
				pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(1856), pdfLibrary.EncodePermissions(ResourceBlob.ReadInt32(1860), ResourceBlob.ReadInt32(1864), ResourceBlob.ReadInt32(1868), ResourceBlob.ReadInt32(1872), ResourceBlob.ReadInt32(1876), ResourceBlob.ReadInt32(1880), ResourceBlob.ReadInt32(1884), ResourceBlob.ReadInt32(1888)));
				pdfLibrary.SaveToFile(destFile);
			}
			// The path is returned even when the template fails to load and nothing is saved.
			return destFile;
		}
	}
}
