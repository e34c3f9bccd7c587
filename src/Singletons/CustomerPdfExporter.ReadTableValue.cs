/*
 * Fills a PDF form template with one page-sized batch of customer rows and saves it as a new file.
 * ReadTableValue builds an output path from the current time, the remaining count, the service and
 * the previous batch index. It then loads the template into the shared pdfLibrary field and writes
 * the name, the matching selected indexes and one group of fields per row. Next it calls
 * PdfPageSelector page by page, encrypts and saves. The path is returned even when the template
 * fails to load, in which case nothing is written.
 */
using System;
using System.Data;
using System.Linq;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// Shared by this partial class; each call loads a new document into it, so calls must not
        /// overlap.
        /// </summary>
        private DebenuPDFLibraryDLL1011.PDFLibrary pdfLibrary;

        /// <summary>
        /// firstIndex is inclusive and lastIndex exclusive, and both must lie within
        /// dataSourceTable.Rows. The returned path names the saved file.
        /// </summary>
        private string ReadTableValue(
            int firstIndex,
            int lastIndex,
            int previousLastIndex,
            DataTable dataSourceTable,
            int RemainingItemCount,
            string Service,
            string FullName,
            string SelectedItems)
        {
            string voidReceiverPath = InstanceHolder37.Invoke(SelfInstanceHolder054.Invoke()) + ResourceStrings.GetString(15898);
            string tempPath = Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(2648));
            string subFolder = ResourceStrings.GetString(10982);
            string[] strArray = new string[EmbeddedBlob.ReadInt32(2652)];
            DateTime now = DateTime.Now;
            // The timestamp and the batch values are joined in array order to form the file name.
            strArray[EmbeddedBlob.ReadInt32(2656)] = now.ToString(ResourceStrings.GetString(4633));
            strArray[EmbeddedBlob.ReadInt32(2660)] = ResourceStrings.GetString(4530);
            strArray[EmbeddedBlob.ReadInt32(2664)] = RemainingItemCount.ToString();
            strArray[EmbeddedBlob.ReadInt32(2668)] = ResourceStrings.GetString(4530);
            strArray[EmbeddedBlob.ReadInt32(2672)] = Service;
            strArray[EmbeddedBlob.ReadInt32(2676)] = ResourceStrings.GetString(9919);
            strArray[EmbeddedBlob.ReadInt32(2680)] = previousLastIndex.ToString();
            strArray[EmbeddedBlob.ReadInt32(2684)] = ResourceStrings.GetString(15943);
            // Only the joined name passes through SanitizeFileName; the folder parts are used as
            // they are.
            string xmlPath = string.Concat(tempPath, subFolder, SanitizeFileName(string.Concat(strArray)));
            // The second argument is an empty password, and any other return code skips all
            // filling and saving.
            if (this.pdfLibrary.LoadFromFile(voidReceiverPath, "") == EmbeddedBlob.ReadInt32(2688))
            {
                string side = string.Empty;
                char[] chrArrays = new char[EmbeddedBlob.ReadInt32(2692)];
                chrArrays[EmbeddedBlob.ReadInt32(2696)] = (char)EmbeddedBlob.ReadInt32(2700);
                chrArrays[EmbeddedBlob.ReadInt32(2704)] = (char)EmbeddedBlob.ReadInt32(2708);
                // SelectedItems tokens must equal the decimal text of an index exactly, so "07"
                // never matches 7.
                string[] strArrays1 = SelectedItems.Split(chrArrays);
                bool flag = EmbeddedBlob.ReadInt32(2712) != 0;
                // Only a fixed window of indexes counted from firstIndex is checked against the
                // selection.
                for (int i = firstIndex + EmbeddedBlob.ReadInt32(2716); i <= firstIndex + EmbeddedBlob.ReadInt32(2728); i += EmbeddedBlob.ReadInt32(2724))
                {
                    if (strArrays1.Contains(i.ToString()))
                    {
                        // The first match starts the list, and every later match is appended after
                        // a separator, so with matches 3 and 5 side becomes "3", then "3" plus the
                        // separator and "5".
                        if (flag)
                        {
                            flag = EmbeddedBlob.ReadInt32(2720) != 0;
                            side = i.ToString();
                        }
                        else
                        {
                            side = side + string.Concat(ResourceStrings.GetString(14441), i);
                        }
                    }
                }
                // With no match, both the name field and the list field keep their template
                // values.
                if (!string.IsNullOrEmpty(side))
                {
                    this.pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(14393), FullName);
                    this.pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(15968), side);
                }
                int i2;
                int j;
                // i2 walks the rows while j numbers the form slots, and the loop ends at lastIndex
                // or at the last slot, whichever comes first. Any rows past the slot limit get no
                // fields in this call.
                for (i2 = firstIndex, j = EmbeddedBlob.ReadInt32(2732); i2 < lastIndex && j <= EmbeddedBlob.ReadInt32(2748); i2 += EmbeddedBlob.ReadInt32(2740), j += EmbeddedBlob.ReadInt32(2744))
                {
                    DataRow row = dataSourceTable.Rows[i2];
                    // The shown row number is i2 shifted by a fixed offset, not the slot number j.
                    this.pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(16001) + j.ToString(), string.Concat(ResourceStrings.GetString(16016), i2 + EmbeddedBlob.ReadInt32(2736)));
                    // The second column is appended after a separator only when it has text, and
                    // otherwise the first column stands alone.
                    this.pdfLibrary.SetFormFieldValueByTitle(
                        ResourceStrings.GetString(16025) + j.ToString(),
                        string.IsNullOrEmpty(row[ResourceStrings.GetString(9541)].ToString())
                            ? SingletonHolder136.Invoke(row[ResourceStrings.GetString(9465)].ToString())
                            : string.Concat(SingletonHolder136.Invoke(row[ResourceStrings.GetString(9465)].ToString()), ResourceStrings.GetString(14207), SingletonHolder136.Invoke(row[ResourceStrings.GetString(9541)].ToString())));
                    this.pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(10110) + j.ToString(), SingletonHolder136.Invoke(row[ResourceStrings.GetString(9507)].ToString()));
                    this.pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(10046) + j.ToString(), SingletonHolder136.Invoke(row[ResourceStrings.GetString(9409)].ToString()));
                    this.pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(16086) + j.ToString(), SingletonHolder136.Invoke(row[ResourceStrings.GetString(9355)].ToString()));
                    this.pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(16101) + j.ToString(), SingletonHolder136.Invoke(row[ResourceStrings.GetString(9579)].ToString()));
                }
                // Runs from the last page number down toward the bound, calling PdfPageSelector
                // once for each number above it.
                for (int k = this.pdfLibrary.PageCount(); k > EmbeddedBlob.ReadInt32(2756); k -= EmbeddedBlob.ReadInt32(2752))
                {
                    PdfPageSelector.Invoke(this.pdfLibrary, k);
                }
                // Both passwords are empty, so the permission flags from EncodePermissions are the
                // only restriction applied.
                this.pdfLibrary.Encrypt("", "", EmbeddedBlob.ReadInt32(2760), this.pdfLibrary.EncodePermissions(
                    EmbeddedBlob.ReadInt32(2764),
                    EmbeddedBlob.ReadInt32(2768),
                    EmbeddedBlob.ReadInt32(2772),
                    EmbeddedBlob.ReadInt32(2776),
                    EmbeddedBlob.ReadInt32(2780),
                    EmbeddedBlob.ReadInt32(2784),
                    EmbeddedBlob.ReadInt32(2788),
                    EmbeddedBlob.ReadInt32(2792)));
                this.pdfLibrary.SaveToFile(xmlPath);
            }
            return xmlPath;
        }
    }
}
