/*
 * Fills a PDF form template with receipt data and saves it as a new file. The output folder is
 * created if it does not exist. The template is then loaded into the shared pdfLibrary instance,
 * and its fields are filled in order: customer header fields, an optional names section, the
 * totals, one form line per ordered item, the extra rows after those, and the paid or unpaid
 * status. After that, every field is flattened, the document is encrypted with fixed permissions,
 * and the file is saved under a time-stamped name and opened. If the template fails to load, only
 * a message is shown and no file is written.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		public void BuildReport(DataTable table, Customer_Info customer, string[] names, bool showNames, double unitPrice, double total, int count, bool isPaid, DataTable extraTable)
		{
			bool flag = !Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(872)), StringTable.Get(4533)));
			if (flag)
			{
				// CreateDirectory also creates any missing parent folders; the returned
				// DirectoryInfo is not used.
				DirectoryInfo directory = Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(876)), StringTable.Get(4533)));
			}
			string templatePath = StringTable.Get(7922);
			string folderPath = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(880));
			string folderName = StringTable.Get(4533);
			// The file name is the folder path, the folder name, the current local time in a
			// stored format and a suffix, joined with no separators added.
			string outputPath = string.Concat(folderPath, folderName, DateTime.Now.ToString(StringTable.Get(4633)), StringTable.Get(4654));
			// The whole fill-and-save path runs only when the load result equals the stored value;
			// any other result falls through to the message at the end.
			bool flag2 = this.pdfLibrary.LoadFromFile(templatePath, "") == ResourceBlob.ReadInt32(884);
			if (flag2)
			{
				int firstResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6555), StringTable.Get(7983));
				int secondResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6591), StringTable.Get(6604));
				this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6693), customer.Name_First);
				// Reads one column from a fixed row of the item table, so the table needs at least
				// that many rows or the indexer throws.
				this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6710), table.Rows[ResourceBlob.ReadInt32(888)][StringTable.Get(6725)].ToString());
				this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6746), customer.Last4);
				int dateResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6757), DateTime.Now.ToShortDateString());
				this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6766), customer.Address);
				// The array is joined with string.Concat, which turns null entries into empty
				// text, so a missing customer value leaves a gap and does not throw.
				string[] parts = new string[ResourceBlob.ReadInt32(892)];
				parts[ResourceBlob.ReadInt32(896)] = customer.PayDescription;
				parts[ResourceBlob.ReadInt32(900)] = StringTable.Get(1199);
				parts[ResourceBlob.ReadInt32(904)] = customer.RemainBalance;
				parts[ResourceBlob.ReadInt32(908)] = StringTable.Get(1196);
				parts[ResourceBlob.ReadInt32(912)] = customer.InitialBalance;
				int partsResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6781), string.Concat(parts));
				bool flag3 = showNames;
				if (flag3)
				{
					int headerResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(8028), StringTable.Get(8045));
					// Price for the names section, for example count 3 at unitPrice 2.5 gives 7.5,
					// formatted with the stored format in the current culture.
					double namesTotal = count * unitPrice;
					this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(8066), namesTotal.ToString(StringTable.Get(6801), CultureInfo.CurrentCulture));
					// names must hold entries at both stored indices, otherwise this line or the
					// next throws.
					int firstNameResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(8085), string.Concat(StringTable.Get(8110), names[ResourceBlob.ReadInt32(916)], StringTable.Get(8135)));
					int secondNameResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(8154), string.Concat(StringTable.Get(8183), names[ResourceBlob.ReadInt32(920)]));
				}
				// The same total is written to two different fields.
				this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6790), total.ToString(StringTable.Get(6801), CultureInfo.CurrentCulture));
				int totalResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5440), total.ToString(StringTable.Get(6801), CultureInfo.CurrentCulture));
				// The line counter is shared with the extra-row loop, so extra rows continue on
				// the form lines after the last item line.
				int line = ResourceBlob.ReadInt32(924);
				int number;
				foreach (object obj in table.Rows)
				{
					DataRow dataRow = (DataRow)obj;
					int itemResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6806) + line.ToString(), StringTable.Get(8186));
					string numberField = StringTable.Get(6884) + line.ToString();
					// Convert.ToInt32 throws on a DBNull or non-numeric value in this column.
					number = Convert.ToInt32(dataRow[StringTable.Get(6899)]) + ResourceBlob.ReadInt32(928);
					this.pdfLibrary.SetFormFieldValueByTitle(numberField, number.ToString());
					int quantityResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6912) + line.ToString(), dataRow[StringTable.Get(6935)].ToString());
					int priceResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6950) + line.ToString(), unitPrice.ToString(StringTable.Get(6801), CultureInfo.CurrentCulture));
					string rowTotalField = StringTable.Get(6977) + line.ToString();
					// Row total is unitPrice times the quantity as an integer, for example 2.5
					// times 4 gives 10.
					double rowTotal = unitPrice * Convert.ToInt32(dataRow[StringTable.Get(6935)]);
					int rowTotalResult = this.pdfLibrary.SetFormFieldValueByTitle(rowTotalField, rowTotal.ToString(StringTable.Get(6801), CultureInfo.CurrentCulture));
					line += ResourceBlob.ReadInt32(932);
				}
				// extraTable must not be null, because Rows is read before any check.
				bool flag4 = extraTable.Rows.Count > ResourceBlob.ReadInt32(936);
				if (flag4)
				{
					// The extra rows are written once, after the loop over ordered items. With
					// two item rows and one extra row, three form lines are filled.
					foreach (object obj2 in extraTable.Rows)
					{
						DataRow extraRow = (DataRow)obj2;
						int extraItemResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6806) + line.ToString(), extraRow[StringTable.Get(8257)].ToString());
						string extraNumberField = StringTable.Get(6884) + line.ToString();
						// Reads the number from the last item row, not from the extra row,
						// so each extra line is numbered from the item it follows.
						number = Convert.ToInt32(table.Rows[table.Rows.Count - 1][StringTable.Get(6899)]) + ResourceBlob.ReadInt32(940);
						int extraNumberResult = this.pdfLibrary.SetFormFieldValueByTitle(extraNumberField, number.ToString());
						// Quantity is stored text, while price and total on the next two lines
						// both come from the same column of the extra row.
						int extraQuantityResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6912) + line.ToString(), StringTable.Get(5841));
						this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6950) + line.ToString(), extraRow[StringTable.Get(8266)].ToString());
						int extraTotalResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6977) + line.ToString(), extraRow[StringTable.Get(8266)].ToString());
						line += ResourceBlob.ReadInt32(944);
					}
				}
				bool flag5 = isPaid;
				if (flag5)
				{
					// A paid receipt sets the status text and clears the note field.
					this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6996), StringTable.Get(7007));
					int paidNoteResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(7032), string.Empty);
				}
				else
				{
					// An unpaid receipt fills both the status field and the note field with stored
					// text.
					int statusResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6996), StringTable.Get(7047));
					int unpaidNoteResult = this.pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(7032), StringTable.Get(7070));
				}
				// The loop walks from the highest field index down, so flattening a field does not
				// shift the indices still to be visited.
				for (int i = this.pdfLibrary.FormFieldCount(); i > ResourceBlob.ReadInt32(952); i -= ResourceBlob.ReadInt32(948))
				{
					int flattenResult = this.pdfLibrary.FlattenFormField(i);
				}
				// Encryption comes after flattening and before saving, and its permission value is
				// built from eight stored flags.
				int encryptResult = this.pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(956), this.pdfLibrary.EncodePermissions(ResourceBlob.ReadInt32(960), ResourceBlob.ReadInt32(964), ResourceBlob.ReadInt32(968), ResourceBlob.ReadInt32(972), ResourceBlob.ReadInt32(976), ResourceBlob.ReadInt32(980), ResourceBlob.ReadInt32(984), ResourceBlob.ReadInt32(988)));
				int saveResult = this.pdfLibrary.SaveToFile(outputPath);
				this.OpenDocument(outputPath);
			}
			else
			{
				// Shown only when the template load result does not match; nothing is saved or
				// opened.
				MessageSender.Show(StringTable.Get(7790));
			}
		}
	}
}
