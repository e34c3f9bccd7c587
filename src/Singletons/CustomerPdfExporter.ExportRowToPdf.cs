/*
 * Builds a customer PDF from one DataRow and its DataTable by filling a template held in the
 * shared pdfLibrary field. First it runs a check on a folder path built from a special folder and
 * a resource subfolder, calling a second helper when the check fails. It then derives an output
 * path from a date-stamped name and the texts to be placed. Only if the template call on
 * pdfLibrary returns the expected status does it set the named values and walk the pages. It then
 * hands outputPath first to a call on pdfLibrary and then to OpenSupportMail.
 */
using System;
using System.Data;

using DebenuPDFLibraryDLL1011;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// Values come from two sources: values read from the table by index and column name, and
        /// values read from row by column name, so row should belong to table or to a table with
        /// the same columns.
        /// </summary>
        public void ExportRowToPdf(DataRow row, DataTable table)
        {
            string templateName = string.Empty;
            templateName = ResourceStrings.Get(27358);
            if(!DefaultHolder06.Invoke(Holder059.Invoke(SingletonHolder0652.Invoke( (Environment.SpecialFolder) EmbeddedBlob.ReadInt32(7028)), ResourceStrings.Get(27415))))
            {
                SingletonHolder1142.Invoke(Holder059.Invoke(SingletonHolder0652.Invoke( (Environment.SpecialFolder) EmbeddedBlob.ReadInt32(7032)), ResourceStrings.Get(27415)));
            }
            string templatePath = Holder059.Invoke(InstanceHolder37.Call(SelfInstanceHolder054.Invoke()), templateName);
            string baseFolder = SingletonHolder0652.Invoke( (Environment.SpecialFolder) EmbeddedBlob.ReadInt32(7036));
            string subFolder = ResourceStrings.Get(27415);
            // The array size and each slot index come from the blob; if an index is not below the
            // size, the assignment throws IndexOutOfRangeException.
            string[] nameParts = new string[EmbeddedBlob.ReadInt32(7040)];
            // target is a second reference to nameParts, so writing through it fills the same
            // array.
            string[] target = nameParts;
            int dateIndex = EmbeddedBlob.ReadInt32(7044);
            DateTime now = SingletonHolder015.Invoke();
            // now is passed by ref together with a resource format string, and the result becomes
            // the date part of the file name.
            target[dateIndex] = Archive.Invoke(ref now, ResourceStrings.Get(4633));
            nameParts[EmbeddedBlob.ReadInt32(7048)] = ResourceStrings.Get(8183);
            nameParts[EmbeddedBlob.ReadInt32(7052)] = SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( table), EmbeddedBlob.ReadInt32(7056)), ResourceStrings.Get(25753)));
            nameParts[EmbeddedBlob.ReadInt32(7060)] = ResourceStrings.Get(8183);
            nameParts[EmbeddedBlob.ReadInt32(7064)] = SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( row, ResourceStrings.Get(9409)));
            nameParts[EmbeddedBlob.ReadInt32(7068)] = ResourceStrings.Get(21470);
            string outputPath = DefaultHolder119.Invoke ( baseFolder, subFolder, MakeFileName (StringJoiner.Invoke ( nameParts ) ) );
            // The test on the first value decides which branch runs: if it holds, a single value
            // is used; otherwise two values are combined through SelfInstanceHolder040 with
            // resource 27454.
            string selectedText = DefaultHolder99.Invoke ( SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7072)), ResourceStrings.Get(14498))) ) ? SingletonHolder136.Call ( SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7084)), ResourceStrings.Get(1238)))) : SelfInstanceHolder040.Invoke (ResourceStrings.Get(27454), SingletonHolder136.Call (SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7076)), ResourceStrings.Get(1238)))), SingletonHolder136.Call ( SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7080)), ResourceStrings.Get(14498)))));
            string formatString = ResourceStrings.Get(27469);
            // Five slots are filled, one of them with selectedText, and formatString must refer to
            // the same slots.
            object[] formatArgs = new object[EmbeddedBlob.ReadInt32(7088)];
            formatArgs[EmbeddedBlob.ReadInt32(7092)] = SingletonHolder136.Call (SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7096)), ResourceStrings.Get(1219))));
            formatArgs[EmbeddedBlob.ReadInt32(7100)] = selectedText;
            formatArgs[EmbeddedBlob.ReadInt32(7104)] = SingletonHolder136.Call (SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7108)), ResourceStrings.Get(1253))));
            formatArgs[EmbeddedBlob.ReadInt32(7112)] = SingletonHolder136.Call ( SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7116)), ResourceStrings.Get(1262) ) ) );
            formatArgs[EmbeddedBlob.ReadInt32(7120)] = SingletonHolder136.Call (SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( DefaultHolder05.Invoke ( )), EmbeddedBlob.ReadInt32(7124)), ResourceStrings.Get(1273) ) ) );
            string formattedText = SelfInstanceHolder039.Invoke(formatString, formatArgs);
            // Every later step depends on this call on templatePath returning the status read from
            // the blob; on any other result the method returns without filling values, touching
            // pages, or calling OpenSupportMail.
            if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(7128))
            {
                // Each call passes pdfLibrary, a name from the resource strings, and a value. The
                // returned ints are stored but never read later in this method.
                int bodyField = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27510), formattedText);
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(6757), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( table), EmbeddedBlob.ReadInt32(7132)), ResourceStrings.Get(25819))));
                int tableField1 = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(8257), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( table), EmbeddedBlob.ReadInt32(7136)), ResourceStrings.Get(25753) ) ) );
                int tableField2 = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25781), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( table), EmbeddedBlob.ReadInt32(7140)), ResourceStrings.Get(25922) ) ) );
                // library is the same object as pdfLibrary under another local name.
                PDFLibrary library = pdfLibrary;
                string addressFieldName = ResourceStrings.Get(25794);
                // The address is five slots, three table values separated by two resource
                // separators, joined into one value for a single name.
                string[] addressParts = new string[EmbeddedBlob.ReadInt32(7144)];
                addressParts[EmbeddedBlob.ReadInt32(7148)] = SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( table), EmbeddedBlob.ReadInt32(7152)), ResourceStrings.Get(25976)));
                addressParts[EmbeddedBlob.ReadInt32(7156)] = ResourceStrings.Get(1199);
                addressParts[EmbeddedBlob.ReadInt32(7160)] = SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call (table), EmbeddedBlob.ReadInt32(7164)), ResourceStrings.Get(25991) ) );
                addressParts[EmbeddedBlob.ReadInt32(7168)] = ResourceStrings.Get(1196);
                addressParts[EmbeddedBlob.ReadInt32(7172)] = SelfInstanceHolder085.Call (SingletonHolder1412.Call ( SharedHolder71.Call ( ComboDataSource.Call ( table), EmbeddedBlob.ReadInt32(7176)), ResourceStrings.Get(26008) ) );
                int addressField = SingletonHolder056.Call ( library, addressFieldName, StringJoiner.Invoke(addressParts ) );
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27529), SelfInstanceHolder085.Call (SingletonHolder1412.Call ( row, ResourceStrings.Get(9409) ) ) );
                int rowField1 = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27564), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( row, ResourceStrings.Get(9465) ) ) );
                int rowField2 = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27597), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( row, ResourceStrings.Get(9541)) ) );
                int rowField3 = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27622), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( row, ResourceStrings.Get(9507) ) ) );
                int rowField4 = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27641), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( row, ResourceStrings.Get(9355) ) ) );
                int rowField5 = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(27658), SelfInstanceHolder085.Call ( SingletonHolder1412.Call ( row, ResourceStrings.Get(9579)) ) );
                // The count from pdfLibrary is the starting value, and both the stop limit and the
                // step come from the blob. If the start is not above the limit, the body never
                // runs.
                for (int pageNumber = SingletonHolder0332.Call(pdfLibrary); pageNumber > EmbeddedBlob.ReadInt32(7184); pageNumber -= EmbeddedBlob.ReadInt32(7180))
                {
                    int removeResult = PdfPageSelector.Call(pdfLibrary, pageNumber);
                }
                // The inner InstanceHolder09 call with eight blob values runs first, and its
                // result is passed as the last argument of the outer call.
                int drawResult = InstanceHolder51.Call(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(7188), InstanceHolder09.Call(pdfLibrary, EmbeddedBlob.ReadInt32(7192), EmbeddedBlob.ReadInt32(7196), EmbeddedBlob.ReadInt32(7200), EmbeddedBlob.ReadInt32(7204), EmbeddedBlob.ReadInt32(7208), EmbeddedBlob.ReadInt32(7212), EmbeddedBlob.ReadInt32(7216), EmbeddedBlob.ReadInt32(7220)));
                // outputPath goes to pdfLibrary here before OpenSupportMail receives the same
                // path, and that order is kept.
                SelfInstanceHolder035.Call(pdfLibrary, outputPath);
                OpenSupportMail(outputPath);
            }
        }
    }
}
