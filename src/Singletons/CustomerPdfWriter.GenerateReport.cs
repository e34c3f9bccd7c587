using System;
using System.Data;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;

namespace Singletons
{
    internal partial class CustomerPdfWriter : IDisposable
    {
        /// <summary>
        /// Fills a PDF template's named fields from the customer, the table rows and the passed
        /// amounts, removes pages, saves the result under a time-stamped name and opens it. If the
        /// template does not load, a message box is shown instead and nothing is written.
        /// </summary>
        public void GenerateReport(DataTable table, Customer_Info customer, double price, double total, int count, bool alternate)
        {
            // The existence check and the creation call build their paths from the same resource
            // name but from different folder constants. The creation call runs only when the check
            // returns false.
            if (!InstanceHolder332.Invoke(InstanceHolder10910.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)IntConstants.GetFlag(7088)), StringResources.GetString(115098))))
            {
                InstanceHolder0066.Invoke(InstanceHolder10910.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)IntConstants.GetFlag(7092)), StringResources.GetString(115098)));
            }
            string templatePath = StringResources.GetString(116934);
            string folderPath = FolderLocator.Invoke((Environment.SpecialFolder)IntConstants.GetFlag(7096));
            string fileName = StringResources.GetString(115098);

            DateTime now = SingletonHolder0765.Invoke();
            // The output path joins the folder, the base name, the current time formatted with a
            // format resource, and a suffix string. Runs at different times therefore produce
            // different file names.
            string outputPath = SingletonHolder0873.Invoke(folderPath, fileName, InstanceHolder0594.Invoke(ref now, StringResources.GetString(785)), StringResources.GetString(117009));
            // All field filling, page removal and saving happen only when the template-loading
            // call returns this constant. Any other result goes to the message box at the end.
            if (SingletonHolder1095.Call(pdfLibrary, templatePath, "") == IntConstants.GetFlag(7100))
            {
                // Each StaticHolder107 call pairs a field-name resource with the text to write
                // into that field. The returned codes are kept in locals.
                StaticHolder107.Call(pdfLibrary, StringResources.GetString(117048), StringResources.GetString(117061));
                int headerResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(117084), StringResources.GetString(117097));
                StaticHolder107.Call(pdfLibrary, StringResources.GetString(117186), SingletonHolder0234.Call(customer));
                // This field's text comes from a column of the table rows, picked by a constant
                // index and converted to a string.
                int tableResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(117203), StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(table), IntConstants.GetFlag(7104)), StringResources.GetString(117218))));
                int customerResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(117239), InstanceHolder1358.Call(customer));
                // The time is read again, so the date field shows when the fields were filled
                // rather than when the output path was built.
                now = SingletonHolder0765.Invoke();
                int dateResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8606), InstanceHolder194.Invoke(ref now));
                int nameResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(9542), AlderHolder.Call(customer));

                // Three customer values are interleaved with two fixed separator strings.
                // InstanceHolder1008 joins the array into a single address field.
                string[] addressParts = new string[IntConstants.GetFlag(7108)];
                addressParts[IntConstants.GetFlag(7112)] = InstanceHolder1379.Call(customer);
                addressParts[IntConstants.GetFlag(7116)] = StringResources.GetString(651);
                addressParts[IntConstants.GetFlag(7120)] = Holder061.Call(customer);
                addressParts[IntConstants.GetFlag(7124)] = StringResources.GetString(626);
                addressParts[IntConstants.GetFlag(7128)] = InstanceHolder0903.Call(customer);
                int addressResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(1155), InstanceHolder1008.Invoke(addressParts));
                // The subtotal and total fields both format the same total argument with the same
                // format arguments, so they always show equal text.
                int subtotalResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(8859), DoubleFormatter.Invoke(ref total, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
                int totalResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(115936), DoubleFormatter.Invoke(ref total, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
                // rowOffset is appended to each field-name prefix, so every row writes to its own
                // numbered set of fields. It advances by a constant at the end of each iteration.
                int rowOffset = IntConstants.GetFlag(7132);
                foreach (DataRow row in InstanceHolder713.Call(table))
                {
                    int lineResult = StaticHolder107.Call(pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117255), SingletonHolder078.Invoke(ref rowOffset)), StringResources.GetString(117284));
                    // The displayed quantity is a numeric column value plus a constant offset.
                    int quantity = InstanceHolder0132.Invoke(SingletonHolder0132.Call(row, StringResources.GetString(117348))) + IntConstants.GetFlag(7136);
                    int quantityResult = StaticHolder107.Call(pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117333), SingletonHolder078.Invoke(ref rowOffset)), SingletonHolder078.Invoke(ref quantity));
                    int itemResult = StaticHolder107.Call(pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117361), SingletonHolder078.Invoke(ref rowOffset)), StaticHolder013.Call(SingletonHolder0132.Call(row, StringResources.GetString(27367))));
                    // Every row shows the same unit price. The line total below multiplies that
                    // price by a numeric value from another column. For example, price 2.5 and
                    // value 4 give 10.
                    int priceResult = StaticHolder107.Call(pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117384), SingletonHolder078.Invoke(ref rowOffset)), DoubleFormatter.Invoke(ref price, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
                    double lineTotal = price * InstanceHolder0132.Invoke(SingletonHolder0132.Call(row, StringResources.GetString(27367)));
                    int lineTotalResult = StaticHolder107.Call(pdfLibrary, InstanceHolder10910.Invoke(StringResources.GetString(117411), SingletonHolder078.Invoke(ref rowOffset)), DoubleFormatter.Invoke(ref lineTotal, StringResources.GetString(117250), InstanceHolder0276.Invoke()));
                    rowOffset += IntConstants.GetFlag(7140);
                }
                // The alternate flag chooses one of two notice texts. On the alternate path the
                // note field is set to an empty string.
                if (alternate)
                {
                    int noticeResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(117430), StringResources.GetString(117441));
                    int noteResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(117466), string.Empty);
                }
                else
                {
                    int noticeResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(117430), StringResources.GetString(117481));
                    int noteResult = StaticHolder107.Call(pdfLibrary, StringResources.GetString(117466), StringResources.GetString(117504));
                }
                // Starting from the document's page count, pages are removed one by one, moving
                // downward, while the page number stays above a constant bound. Pages past that
                // bound are deleted.
                for (int page = InstanceHolder0143.Call(pdfLibrary); page > IntConstants.GetFlag(7148); page -= IntConstants.GetFlag(7144))
                {
                    int removeResult = PageRemover.Call(pdfLibrary, page);
                }
                // Rendering gets two empty strings, a constant, and a value that the library
                // computes from eight constants.
                int renderResult = InstanceHolder1369.Call(pdfLibrary, "", "", IntConstants.GetFlag(7152), SingletonHolder0034.Call(pdfLibrary, IntConstants.GetFlag(7156), IntConstants.GetFlag(7160), IntConstants.GetFlag(7164), IntConstants.GetFlag(7168), IntConstants.GetFlag(7172), IntConstants.GetFlag(7176), IntConstants.GetFlag(7180), IntConstants.GetFlag(7184)));
                // The filled document is saved to the time-stamped path, and that file is then
                // opened.
                int saveResult = Plover.Call(pdfLibrary, outputPath);

                OpenDocument(outputPath);
                return;
            }

            // Reached only when the template failed to load. The dialog result is not used
            // afterwards.
            DialogResult messageResult = SingletonHolder0704.Invoke(StringResources.GetString(118224));
        }
    }
}
