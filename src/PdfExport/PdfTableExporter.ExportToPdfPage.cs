/*
 * Fills one page of a PDF form template from a slice of a DataTable, saves it, and returns the
 * output path. It loads the template through the shared pdfLibrary and writes the header fields.
 * It then walks rows from startRow into numbered sets of form fields, and finally flattens fields,
 * encrypts and saves. Field titles, column names, formats and numeric settings all come from
 * StringTable and ResourceBlob lookups.
 */
using System;
using System.Data;
using System.IO;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		public string ExportTableToPdf(int startRow, int rowCount, int pageIndex, int lastPageIndex, DataTable table, string titleText, string subtitleText, decimal total)
		{
			// This is the starting value of the flag that picks between two detail formats. Rows
			// can reset it, and otherwise it carries over from earlier rows.
			bool useCountFormat = ResourceBlob.ReadInt32(7528) != 0;
			string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(27664));
			string folderPath = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(7532));
			string subFolder = StringTable.Get(27727);

			// The name joins the current time, a cell from one fixed row of the table and the page
			// index. If that row or column is missing, this throws before any PDF work starts.
			string fileName = DateTime.Now.ToString(StringTable.Get(27772))
				+ StringTable.Get(8183)
				+ table.Rows[ResourceBlob.ReadInt32(7552)][StringTable.Get(27811)].ToString()
				+ StringTable.Get(9919)
				+ pageIndex.ToString()
				+ StringTable.Get(28410);
			string outputPath = Path.Combine(folderPath, subFolder, NormalizeText(fileName));

			// All writing to the PDF happens inside this check. If loading fails, nothing is
			// saved, but the computed path is still returned.
			if (pdfLibrary.LoadFromFile(templatePath, "") == ResourceBlob.ReadInt32(7568))
			{
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(27961), string.Format(StringTable.Get(28443), pageIndex + ResourceBlob.ReadInt32(7572), lastPageIndex + ResourceBlob.ReadInt32(7576)));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(27483), titleText);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6757), DateTime.Now.ToString(StringTable.Get(17685)));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(27046), subtitleText);

				// Pages other than the last one get colour and border changes. The total field is
				// written only on the last page, and only when total is positive.
				if (pageIndex != lastPageIndex)
				{
					pdfLibrary.SetFormFieldColor(ResourceBlob.ReadInt32(7580), ResourceBlob.ReadDouble(7584), ResourceBlob.ReadDouble(7592), ResourceBlob.ReadDouble(7600));
					pdfLibrary.SetFormFieldBorderColor(ResourceBlob.ReadInt32(7608), ResourceBlob.ReadDouble(7612), ResourceBlob.ReadDouble(7620), ResourceBlob.ReadDouble(7628));
				}
				else if (total > 0m)
				{
					pdfLibrary.SetFormFieldColor(ResourceBlob.ReadInt32(7636), ResourceBlob.ReadDouble(7640), ResourceBlob.ReadDouble(7648), ResourceBlob.ReadDouble(7656));
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6790), string.Format(StringTable.Get(28399), total));
				}

				int i = startRow;
				int fieldNumber = ResourceBlob.ReadInt32(7664);
				// The loop stops at rowCount or at a bound computed from pageIndex, whichever
				// comes first. fieldNumber advances in step with i, so each row fills the next
				// numbered field set.
				while (i < rowCount && i <= pageIndex * ResourceBlob.ReadInt32(7688) + ResourceBlob.ReadInt32(7692))
				{
					DataRow row = table.Rows[i];

					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10079) + fieldNumber.ToString(), row[StringTable.Get(9465)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10110) + fieldNumber.ToString(), row[StringTable.Get(9507)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(24528) + fieldNumber.ToString(), row[StringTable.Get(9579)].ToString().Trim());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10046) + fieldNumber.ToString(), row[StringTable.Get(9409)].ToString().Trim());
					// Numeric cells go through ToString and Convert, which parse using the current
					// culture. An empty cell therefore throws FormatException.
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28020) + fieldNumber.ToString(), string.Format(StringTable.Get(28045), Convert.ToDecimal(row[StringTable.Get(28056)].ToString())));
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28075) + fieldNumber.ToString(), string.Format(StringTable.Get(28045), Convert.ToDecimal(row[StringTable.Get(28106)].ToString())));

					decimal amount = Convert.ToDecimal(row[StringTable.Get(28131)].ToString());
					int count = Convert.ToInt32(row[StringTable.Get(28166)].ToString());
					// If amount and count are both zero, the field stays blank and useCountFormat
					// keeps its earlier value.
					if (amount != 0m || count != 0)
					{
						if (amount == 0m)
						{
							pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28203) + fieldNumber.ToString(), string.Format(StringTable.Get(28230), count));
							useCountFormat = ResourceBlob.ReadInt32(7668) != 0;
						}
						else
						{
							pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28203) + fieldNumber.ToString(), string.Format(StringTable.Get(28045), amount));
							useCountFormat = ResourceBlob.ReadInt32(7672) != 0;
						}
					}

					// Rows that pass this column test overwrite the field written above with a
					// combined format. That format depends on useCountFormat as set by this row or
					// by an earlier one.
					if (Convert.ToInt32(row[StringTable.Get(1324)].ToString()) > ResourceBlob.ReadInt32(7676))
					{
						decimal rowTotal = Convert.ToDecimal(row[StringTable.Get(28239)].ToString());
						decimal unitAmount = Convert.ToDecimal(row[StringTable.Get(28291)].ToString());
						if (useCountFormat)
						{
							pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28203) + fieldNumber.ToString(), string.Format(StringTable.Get(28266), unitAmount, count));
						}
						else
						{
							pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28203) + fieldNumber.ToString(), string.Format(StringTable.Get(28312), unitAmount, StringTable.Get(28335)));
						}
						pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28340) + fieldNumber.ToString(), string.Format(StringTable.Get(28045), Convert.ToDecimal(row[StringTable.Get(28367)].ToString())));
						pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(28388) + fieldNumber.ToString(), string.Format(StringTable.Get(28399), rowTotal));
					}

					i += ResourceBlob.ReadInt32(7680);
					fieldNumber += ResourceBlob.ReadInt32(7684);
				}

				// Flattening starts at the field count and steps down until it reaches a stored
				// lower bound.
				for (int n = pdfLibrary.FormFieldCount(); n > ResourceBlob.ReadInt32(7700); n -= ResourceBlob.ReadInt32(7696))
				{
					pdfLibrary.FlattenFormField(n);
				}

				// Encryption runs after all fields are filled and flattened and before saving. Its
				// permissions are built from eight stored values.
				pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(7704), pdfLibrary.EncodePermissions(
					ResourceBlob.ReadInt32(7708),
					ResourceBlob.ReadInt32(7712),
					ResourceBlob.ReadInt32(7716),
					ResourceBlob.ReadInt32(7720),
					ResourceBlob.ReadInt32(7724),
					ResourceBlob.ReadInt32(7728),
					ResourceBlob.ReadInt32(7732),
					ResourceBlob.ReadInt32(7736)));
				pdfLibrary.SaveToFile(outputPath);
			}
			return outputPath;
		}
	}
}
