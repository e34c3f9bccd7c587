/*
 * Fills a PDF form template with report data from two DataTables, stamps a logo, encrypts the
 * result and saves it under a timestamped file name. WriteReport builds the output path first,
 * then loads the template from the application base directory and does all further work only if
 * that load returns the expected code. Header-table cells feed the logo fallback, optional
 * prefixed fields and the extra-height factor. Detail-table cells feed single fields and one
 * numbered group of three fields per row. The saved file is then handed to OpenDocument.
 */
using System;
using System.Data;
using System.IO;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		public void WriteReport(DataTable headerTable, DataTable detailTable, string documentName, double baseHeight, double rowHeight)
		{
			// Creates the output subfolder under a special folder when it is missing, so the later
			// SaveToFile has a directory to write into.
			if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(6660)), StringTable.GetString(26629))))
			{
				Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(6664)), StringTable.GetString(26629)));
			}
			// The template is read from the application's base directory, not from the output
			// folder.
			string text = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(26676));
			string text2 = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(6668));
			string text3 = StringTable.GetString(26629);
			string[] array = new string[ResourceBlob.ReadInt32(6672)];
			string[] array2 = array;
			int num = ResourceBlob.ReadInt32(6676);
			DateTime datetime = DateTime.Now;
			array2[num] = datetime.ToString(StringTable.GetString(4633));
			array[ResourceBlob.ReadInt32(6680)] = StringTable.GetString(4530);
			array[ResourceBlob.ReadInt32(6684)] = documentName;
			array[ResourceBlob.ReadInt32(6688)] = StringTable.GetString(4530);
			// This reads a detailTable cell before the template is loaded, so a table without the
			// row at this index throws here and no file is produced.
			array[ResourceBlob.ReadInt32(6692)] = detailTable.Rows[ResourceBlob.ReadInt32(6696)][StringTable.GetString(26721)].ToString();
			array[ResourceBlob.ReadInt32(6700)] = StringTable.GetString(26752);
			// Only the file-name part goes through NormalizeText; the folder and subfolder strings
			// are joined unchanged.
			string text4 = string.Concat(text2, text3, NormalizeText(string.Concat(array)));
			// If LoadFromFile returns any other code, the method returns without saving, opening
			// or reporting anything.
			if (pdfLibrary.LoadFromFile(text, "") == ResourceBlob.ReadInt32(6704))
			{
				double rowsHeight;
				double extraFactor;
				double extraHeight;
				double totalHeight;
				double imageWidth;
				double imageHeight;
				int imageId;
				double fallbackWidth;
				double fallbackHeight;
				try
				{
					// The logo comes from image data fetched through dbConnection; any exception
					// from fetching, adding or drawing it sends control to the catch block below.
					pdfLibrary.SelectImage(pdfLibrary.AddImageFromString(dbConnection.GetImageData(ResourceBlob.ReadInt32(6708), ResourceBlob.ReadInt32(6712)), ResourceBlob.ReadInt32(6716)));
					pdfLibrary.SetOrigin(ResourceBlob.ReadInt32(6720));
					// The pixel size is divided and then multiplied by blob factors to get the
					// drawn size, and width and height are scaled independently.
					imageWidth = pdfLibrary.ImageWidth() / ResourceBlob.ReadDouble(6724) * ResourceBlob.ReadDouble(6732);
					imageHeight = pdfLibrary.ImageHeight() / ResourceBlob.ReadDouble(6740) * ResourceBlob.ReadDouble(6748);
					pdfLibrary.DrawImage(ResourceBlob.ReadDouble(6756), ResourceBlob.ReadDouble(6764), imageWidth, imageHeight);
				}
				catch
				{
					// In the fallback, an empty header cell means no logo is drawn. Exceptions
					// thrown inside this fallback are not caught and leave the method.
					imageId = ResourceBlob.ReadInt32(6772);
					if (!string.IsNullOrEmpty(headerTable.Rows[ResourceBlob.ReadInt32(6776)][StringTable.GetString(26767)].ToString()))
					{
						imageId = pdfLibrary.AddImageFromFile(string.Concat(StringTable.GetString(26449), headerTable.Rows[ResourceBlob.ReadInt32(6780)][StringTable.GetString(26767)].ToString()), ResourceBlob.ReadInt32(6784));
						pdfLibrary.SelectImage(imageId);
						pdfLibrary.SetOrigin(ResourceBlob.ReadInt32(6788));
						fallbackWidth = pdfLibrary.ImageWidth() / ResourceBlob.ReadDouble(6792) * ResourceBlob.ReadDouble(6800);
						fallbackHeight = pdfLibrary.ImageHeight() / ResourceBlob.ReadDouble(6808) * ResourceBlob.ReadDouble(6816);
						pdfLibrary.DrawImage(ResourceBlob.ReadDouble(6824), ResourceBlob.ReadDouble(6832), fallbackWidth, fallbackHeight);
					}
				}
				// This value comes from the table returned by InstanceHolder1263.GetTable(), not
				// from either parameter.
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(26780), InstanceHolder1263.GetTable().Rows[ResourceBlob.ReadInt32(6840)][StringTable.GetString(1219)].ToString());
				// Each optional header field gets its label prefix only when the cell is
				// non-empty; otherwise the field is set to an empty string, not left as it was.
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(26791), !string.IsNullOrEmpty(headerTable.Rows[ResourceBlob.ReadInt32(6844)][StringTable.GetString(26798)].ToString()) ? string.Concat(StringTable.GetString(26809), headerTable.Rows[ResourceBlob.ReadInt32(6848)][StringTable.GetString(26798)].ToString()) : string.Empty);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(24793), !string.IsNullOrEmpty(headerTable.Rows[ResourceBlob.ReadInt32(6852)][StringTable.GetString(26828)].ToString()) ? string.Concat(StringTable.GetString(26843), headerTable.Rows[ResourceBlob.ReadInt32(6856)][StringTable.GetString(26828)].ToString()) : string.Empty);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(26860), !string.IsNullOrEmpty(headerTable.Rows[ResourceBlob.ReadInt32(6860)][StringTable.GetString(26867)].ToString()) ? string.Concat(StringTable.GetString(26878), headerTable.Rows[ResourceBlob.ReadInt32(6864)][StringTable.GetString(26867)].ToString()) : string.Empty);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(26895), !string.IsNullOrEmpty(headerTable.Rows[ResourceBlob.ReadInt32(6868)][StringTable.GetString(26910)].ToString()) ? string.Concat(StringTable.GetString(26921), headerTable.Rows[ResourceBlob.ReadInt32(6872)][StringTable.GetString(26910)].ToString()) : string.Empty);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(26964), !string.IsNullOrEmpty(headerTable.Rows[ResourceBlob.ReadInt32(6876)][StringTable.GetString(26979)].ToString()) ? string.Concat(StringTable.GetString(26990), headerTable.Rows[ResourceBlob.ReadInt32(6880)][StringTable.GetString(26979)].ToString()) : string.Empty);
				// The clock is read again, so the date printed in the form can differ from the
				// timestamp in the file name if the work crosses the boundary of the format's
				// smallest unit.
				datetime = DateTime.Now;
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(6757), datetime.ToString(StringTable.GetString(17685)));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27031), documentName);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27046), detailTable.Rows[ResourceBlob.ReadInt32(6884)][StringTable.GetString(26721)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(25754), detailTable.Rows[ResourceBlob.ReadInt32(6888)][StringTable.GetString(27063)].ToString());
				// The address field joins three detailTable cells with two fixed separators in
				// slot order.
				string[] addressParts = new string[ResourceBlob.ReadInt32(6892)];
				addressParts[ResourceBlob.ReadInt32(6896)] = detailTable.Rows[ResourceBlob.ReadInt32(6900)][StringTable.GetString(27100)].ToString();
				addressParts[ResourceBlob.ReadInt32(6904)] = StringTable.GetString(1199);
				addressParts[ResourceBlob.ReadInt32(6908)] = detailTable.Rows[ResourceBlob.ReadInt32(6912)][StringTable.GetString(27131)].ToString();
				addressParts[ResourceBlob.ReadInt32(6916)] = StringTable.GetString(1196);
				addressParts[ResourceBlob.ReadInt32(6920)] = detailTable.Rows[ResourceBlob.ReadInt32(6924)][StringTable.GetString(27164)].ToString();
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(6781), string.Concat(addressParts));
				int rowIndex = ResourceBlob.ReadInt32(6928);
				// Each detail row fills three fields whose names end in rowIndex plus a fixed
				// offset. Rows beyond the template's numbered fields therefore target titles that
				// the template may not contain.
				while (rowIndex < detailTable.Rows.Count)
				{
					// When the second cell is empty, the title is the first cell alone, so no
					// dangling separator appears.
					string rowTitle = !string.IsNullOrEmpty(detailTable.Rows[rowIndex][StringTable.GetString(9541)].ToString()) ? string.Concat(detailTable.Rows[rowIndex][StringTable.GetString(9465)].ToString(), StringTable.GetString(14180), detailTable.Rows[rowIndex][StringTable.GetString(9541)].ToString()) : detailTable.Rows[rowIndex][StringTable.GetString(9465)].ToString();
					int fieldNumber = rowIndex + ResourceBlob.ReadInt32(6932);
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.GetString(27193), fieldNumber.ToString()), StringTable.GetString(5841));
					fieldNumber = rowIndex + ResourceBlob.ReadInt32(6936);
					string detailField = string.Concat(StringTable.GetString(27202), fieldNumber.ToString());
					string[] detailParts = new string[ResourceBlob.ReadInt32(6940)];
					detailParts[ResourceBlob.ReadInt32(6944)] = rowTitle;
					detailParts[ResourceBlob.ReadInt32(6948)] = StringTable.GetString(1196);
					detailParts[ResourceBlob.ReadInt32(6952)] = detailTable.Rows[rowIndex][StringTable.GetString(9507)].ToString();
					detailParts[ResourceBlob.ReadInt32(6956)] = StringTable.GetString(1196);
					detailParts[ResourceBlob.ReadInt32(6960)] = detailTable.Rows[rowIndex][StringTable.GetString(9579)].ToString();
					detailParts[ResourceBlob.ReadInt32(6964)] = StringTable.GetString(27223);
					detailParts[ResourceBlob.ReadInt32(6968)] = detailTable.Rows[rowIndex][StringTable.GetString(9409)].ToString();
					pdfLibrary.SetFormFieldValueByTitle(detailField, string.Concat(detailParts));
					fieldNumber = rowIndex + ResourceBlob.ReadInt32(6972);
					// Every row shows the same rowHeight value; per-row data does not change it.
					pdfLibrary.SetFormFieldValueByTitle(string.Concat(StringTable.GetString(27236), fieldNumber.ToString()), string.Format(StringTable.GetString(5363), rowHeight));
					rowIndex += ResourceBlob.ReadInt32(6976);
				}
				// With rowHeight 10 and 3 detail rows, rowsHeight is 30. If extraFactor times the
				// blob multiplier comes to 0.5, extraHeight is 15, and with baseHeight 20 the
				// total is 65.
				rowsHeight = rowHeight * detailTable.Rows.Count;
				// An empty factor cell falls back to a blob default. A non-empty cell is parsed
				// with the current culture, and text that is not a number throws a FormatException
				// that nothing here catches.
				extraFactor = !string.IsNullOrEmpty(headerTable.Rows[ResourceBlob.ReadInt32(6980)][StringTable.GetString(27245)].ToString()) ? Convert.ToDouble(headerTable.Rows[ResourceBlob.ReadInt32(6992)][StringTable.GetString(27245)].ToString()) : ResourceBlob.ReadDouble(6984);
				extraHeight = rowsHeight * (extraFactor * ResourceBlob.ReadDouble(6996));
				totalHeight = rowsHeight + extraHeight + baseHeight;
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(5423), string.Format(StringTable.GetString(5363), rowsHeight));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27256), string.Format(StringTable.GetString(27271), extraFactor));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27292), string.Format(StringTable.GetString(5363), extraHeight));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(26247), string.Format(StringTable.GetString(5363), baseHeight));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(6790), string.Format(StringTable.GetString(5363), totalHeight));
				pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27309), headerTable.Rows[ResourceBlob.ReadInt32(7004)][StringTable.GetString(27320)].ToString());
				// Encryption is set up with empty passwords and encoded permission flags before
				// SaveToFile, so the saved file carries these restrictions.
				pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(7008), pdfLibrary.EncodePermissions(ResourceBlob.ReadInt32(7012), ResourceBlob.ReadInt32(7016), ResourceBlob.ReadInt32(7020), ResourceBlob.ReadInt32(7024), ResourceBlob.ReadInt32(7028), ResourceBlob.ReadInt32(7032), ResourceBlob.ReadInt32(7036), ResourceBlob.ReadInt32(7040)));
				pdfLibrary.SaveToFile(text4);
				// The document is opened only after SaveToFile returns, so it opens the file just
				// written.
				OpenDocument(text4);
			}
		}
	}
}
