/*
 * Fills a template through pdfLibrary with values from a DataTable's rows and saves it under a
 * path built from a special folder, a subfolder and a file name assembled from several pieces.
 * GenerateReport composes the output path first. It then asks pdfLibrary to load the template, and
 * only when that call returns the expected value does it write one group of named values per row,
 * visit page numbers downward, make one more library call and save. Every library call goes
 * through the shared pdfLibrary instance.
 */
using System;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
		/// <summary>
		/// The returned path is the same whether or not the template load matched, so callers
		/// cannot tell from it alone whether a file was saved.
		/// </summary>
		public string GenerateReport(int startRow, int endRow, int sequence, DataTable table, string title)
		{
			string templatePath = Holder059.Invoke(InstanceHolder37.Call(SelfInstanceHolder054.Invoke()), ResourceStrings.Get(10714));
			string documentsFolder = SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(1764));
			string subFolder = ResourceStrings.Get(10204);
			// Six pieces go in at indices read from EmbeddedBlob, so their order in the joined
			// name depends on those values.
			string[] nameParts = new string[EmbeddedBlob.ReadInt32(1768)];
			DateTime today = SingletonHolder015.Invoke();
			// today is passed by ref and formatted with a resource string to become one name
			// piece.
			nameParts[EmbeddedBlob.ReadInt32(1772)] = Archive.Invoke(ref today, ResourceStrings.Get(4633));
			nameParts[EmbeddedBlob.ReadInt32(1776)] = ResourceStrings.Get(4530);
			nameParts[EmbeddedBlob.ReadInt32(1780)] = title;
			nameParts[EmbeddedBlob.ReadInt32(1784)] = ResourceStrings.Get(10771);
			nameParts[EmbeddedBlob.ReadInt32(1788)] = SingletonHolder138.Invoke(ref sequence);
			nameParts[EmbeddedBlob.ReadInt32(1792)] = ResourceStrings.Get(10784);
			// MakeFileName is applied to the joined pieces before they are combined with the
			// folder parts.
			string outputPath = DefaultHolder119.Invoke(documentsFolder, subFolder, MakeFileName(StringJoiner.Invoke(nameParts)));
			if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(1796))
			{
				int row = startRow;
				int fieldNumber = EmbeddedBlob.ReadInt32(1800);
				// Two bounds apply and whichever is reached first stops the loop: endRow is
				// exclusive, and fieldNumber is capped by a blob value; if startRow >= endRow
				// nothing is written.
				while (row < endRow && fieldNumber <= EmbeddedBlob.ReadInt32(1828))
				{
					// One column of the row is read as text and split on a single separator
					// character.
					string rowText = SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), ResourceStrings.Get(9309)));
					char[] separators = new char[EmbeddedBlob.ReadInt32(1804)];
					separators[EmbeddedBlob.ReadInt32(1808)] = (char)EmbeddedBlob.ReadInt32(1812);
					string[] parts = Holder119.Call(rowText, separators);
					// Each name is a resource prefix plus the current fieldNumber, which ties
					// every value in this group to the same row.
					int result1 = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10046), SingletonHolder138.Invoke(ref fieldNumber)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), ResourceStrings.Get(9409)))));
					int result2 = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10079), SingletonHolder138.Invoke(ref fieldNumber)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), ResourceStrings.Get(9465)))));
					int result3 = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10127), SingletonHolder138.Invoke(ref fieldNumber)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), ResourceStrings.Get(9541)))));
					SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10110), SingletonHolder138.Invoke(ref fieldNumber)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), ResourceStrings.Get(9507)))));
					int result4 = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10150), SingletonHolder138.Invoke(ref fieldNumber)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), ResourceStrings.Get(9579)))));
					// If the split text has fewer parts than this index, the field is left
					// empty.
					int result5 = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10811), SingletonHolder138.Invoke(ref fieldNumber)), parts.Length > EmbeddedBlob.ReadInt32(1816) ? parts[EmbeddedBlob.ReadInt32(1816)] : "");
					// row and fieldNumber advance by separate steps, so rows and field groups can
					// move at different rates.
					row += EmbeddedBlob.ReadInt32(1820);
					fieldNumber += EmbeddedBlob.ReadInt32(1824);
				}
				// Starts from the count pdfLibrary reports and stops once pageNumber is no longer
				// above the bound.
				for (int pageNumber = SingletonHolder0332.Call(pdfLibrary); pageNumber > EmbeddedBlob.ReadInt32(1836); pageNumber -= EmbeddedBlob.ReadInt32(1832))
				{
					int pageResult = PdfPageSelector.Call(pdfLibrary, pageNumber);
				}
				// The inner call's result is passed as the fourth argument of the outer one.
				InstanceHolder51.Call(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(1840), InstanceHolder09.Call(pdfLibrary, EmbeddedBlob.ReadInt32(1844), EmbeddedBlob.ReadInt32(1848), EmbeddedBlob.ReadInt32(1852), EmbeddedBlob.ReadInt32(1856), EmbeddedBlob.ReadInt32(1860), EmbeddedBlob.ReadInt32(1864), EmbeddedBlob.ReadInt32(1868), EmbeddedBlob.ReadInt32(1872)));
				// Saves to the outputPath composed before the template was loaded.
				int saveResult = SelfInstanceHolder035.Call(pdfLibrary, outputPath);
			}
			return outputPath;
		}
	}
}
