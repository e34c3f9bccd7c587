/*
 * Builds PDF receipts for card transactions. Each public method makes sure an output subfolder
 * exists, opens a template through the instance's pdfLibrary, fills named fields with customer,
 * gateway-response and amount data, deletes trailing pages, stamps content, saves to a date-named
 * file and opens that file. Both methods work on the shared pdfLibrary object, so every field
 * write must come after the open and before the save. The sale variant fills business fields from
 * businessName and divides the amount by a fixed constant for the unit price; the refund variant
 * uses fixed strings and divides by the caller's itemCount. If the template open returns anything
 * but the expected code, neither method writes or saves, and the caller gets no signal.
 */
using System;
using System.Data;
using AuthorizeNet.Api.Contracts.V1;
using DebenuPDFLibraryDLL1011;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter : IDisposable
    {
        /// <summary>
        /// Takes amount as an int and converts it to double before any arithmetic or formatting.
        /// Customer fields come from payment, and auth code, transaction id and account details
        /// come from response.transactionResponse.
        /// </summary>
        public void WriteCardSaleReceipt(DataTable items, PaymentRecord payment, createTransactionResponse response, int amount, string description, string businessName)
        {
            // Creates the receipt subfolder when it is missing so the save has a target directory.
            // The check, the create and the output path each resolve their special folder from a
            // different constant index, so they target one directory only when all three resolve
            // to the same folder.
            if (!DirectoryGateway.Invoke(PathCombiner.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)ConstantResolver.GetInt(692)), DefaultValues.GetString(4603))))
            {
                DirectoryFactory.Invoke(PathCombiner.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)ConstantResolver.GetInt(696)), DefaultValues.GetString(4603)));
            }
            // The template location joins a formatted value from IdGenerator with a constant file
            // name, so it is rebuilt on every call.
            string templatePath = PathCombiner.Invoke(IdFormatter.Call(IdGenerator.Invoke()), DefaultValues.GetString(4642));
            string documentsFolder = FolderLocator.Invoke((Environment.SpecialFolder)ConstantResolver.GetInt(700));
            string subFolder = DefaultValues.GetString(4603);
            string outputPath;
            DateTime now = Clock.Invoke();
            // The output name joins the folder, subfolder, the current time formatted with a date
            // pattern, and a fixed suffix. Two receipts whose formatted times are equal therefore
            // get the same path.
            outputPath = FileNameFormatter.Invoke(documentsFolder, subFolder, DateFormatter.Invoke(ref now, DefaultValues.GetString(4703)), DefaultValues.GetString(5671));
            _ = string.Empty;
            // Every field write, page edit, save and open happens only when the open returns this
            // exact code.
            if (PdfDocumentOpener.Call(pdfLibrary, templatePath, "") == ConstantResolver.GetInt(704))
            {
                // Each call sets one named template field to a value, so the same field name
                // written twice keeps only the last write.
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4749), businessName);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4791), PathCombiner.Invoke(businessName, DefaultValues.GetString(5724)));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4893), description);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4916), payment.CustomerName);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4945), payment.Street);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4970), payment.CityStateZip);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5005), response.transactionResponse.authCode);
                PDFLibrary library = pdfLibrary;
                string timeField = DefaultValues.GetString(5024);
                // The clock is read again here, so the printed time can differ slightly from the
                // time used in the file name.
                now = Clock.Invoke();
                PdfLibraryInvoker.Call(library, timeField, TimestampFormatter.Invoke(ref now));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5049), response.transactionResponse.transId);
                // Account type and account number are joined with a constant separator into a
                // single field.
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5066), TextJoiner.Invoke(response.transactionResponse.accountType, DefaultValues.GetString(5081), response.transactionResponse.accountNumber));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5086), TextJoiner.Invoke(DefaultValues.GetString(5755), businessName, DefaultValues.GetString(5844)));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5255), TextJoiner.Invoke(DefaultValues.GetString(5879), businessName, DefaultValues.GetString(5900)));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5363), DefaultValues.GetString(5911));
                // The unit price is the converted amount divided by a constant double, not by a
                // count of items.
                double unitPrice = NumberConverter.Invoke(amount) / ConstantResolver.GetDouble(708);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5396), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), unitPrice));
                // These three fields all receive the same formatted amount.
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5464), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), NumberConverter.Invoke(amount)));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5493), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), NumberConverter.Invoke(amount)));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5510), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), NumberConverter.Invoke(amount)));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5533), TextJoiner.Invoke(DefaultValues.GetString(5914), businessName, DefaultValues.GetString(5973)));
                // Pages are deleted from the last one downward until the count reaches the
                // threshold constant. Working from the end keeps the lower page numbers valid
                // while deleting. If the document already has no more pages than the threshold,
                // the loop does not run.
                for (int page = PageCounter.Call(pdfLibrary); page > ConstantResolver.GetInt(720); page -= ConstantResolver.GetInt(716))
                {
                    PageDeleter.Call(pdfLibrary, page);
                }
                // The stamp is placed on the remaining pages using a rectangle built from eight
                // constants, after trimming, so it never lands on a deleted page.
                ContentStamper.Call(pdfLibrary, "", "", ConstantResolver.GetInt(724), RectangleFactory.Call(pdfLibrary, ConstantResolver.GetInt(728), ConstantResolver.GetInt(732), ConstantResolver.GetInt(736), ConstantResolver.GetInt(740), ConstantResolver.GetInt(744), ConstantResolver.GetInt(748), ConstantResolver.GetInt(752), ConstantResolver.GetInt(756)));
                // The save must come before the open below, because the open reads the file from
                // outputPath.
                DocumentSaver.Call(pdfLibrary, outputPath);
                OpenExportedFile(outputPath);
            }
        }

        /// <summary>
        /// Unlike the sale variant, the amount arrives as a double, and the unit price divides it
        /// by the caller's itemCount.
        /// </summary>
        public void WriteRefundReceipt(PaymentRecord payment, createTransactionResponse response, double amount, int itemCount, string description)
        {
            if (!DirectoryGateway.Invoke(PathCombiner.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)ConstantResolver.GetInt(760)), DefaultValues.GetString(4603))))
            {
                DirectoryFactory.Invoke(PathCombiner.Invoke(FolderLocator.Invoke((Environment.SpecialFolder)ConstantResolver.GetInt(764)), DefaultValues.GetString(4603)));
            }
            string templatePath = PathCombiner.Invoke(IdFormatter.Call(IdGenerator.Invoke()), DefaultValues.GetString(4642));
            string documentsFolder = FolderLocator.Invoke((Environment.SpecialFolder)ConstantResolver.GetInt(768));
            string subFolder = DefaultValues.GetString(4603);
            string outputPath;
            DateTime now = Clock.Invoke();
            outputPath = FileNameFormatter.Invoke(documentsFolder, subFolder, DateFormatter.Invoke(ref now, DefaultValues.GetString(4703)), DefaultValues.GetString(5990));
            _ = string.Empty;
            if (PdfDocumentOpener.Call(pdfLibrary, templatePath, "") == ConstantResolver.GetInt(772))
            {
                // The business-name fields are filled with fixed strings here instead of an
                // argument.
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4749), DefaultValues.GetString(4762));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4791), DefaultValues.GetString(6045));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4893), description);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4916), payment.CustomerName);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4945), payment.Street);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(4970), payment.CityStateZip);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5005), response.transactionResponse.authCode);
                PDFLibrary library = pdfLibrary;
                string timeField = DefaultValues.GetString(5024);
                now = Clock.Invoke();
                PdfLibraryInvoker.Call(library, timeField, TimestampFormatter.Invoke(ref now));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5049), response.transactionResponse.transId);
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5066), TextJoiner.Invoke(response.transactionResponse.accountType, DefaultValues.GetString(5081), response.transactionResponse.accountNumber));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5086), DefaultValues.GetString(6116));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5255), DefaultValues.GetString(6276));
                // The item count is converted through a by-ref helper before it is written.
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5363), ByRefHelper.Invoke(ref itemCount));
                // This is double division, so an itemCount of zero gives infinity or NaN rather
                // than throwing. For example, an amount of 30.0 with an itemCount of 3 gives a
                // unit price of 10.0.
                double unitPrice = amount / itemCount;
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5396), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), unitPrice));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5464), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), amount));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5493), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), amount));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5510), FieldValueFormatter.Invoke(DefaultValues.GetString(5433), amount));
                PdfLibraryInvoker.Call(pdfLibrary, DefaultValues.GetString(5533), DefaultValues.GetString(6377));
                // The same trimming as the sale receipt, with its own threshold and step
                // constants.
                for (int page = PageCounter.Call(pdfLibrary); page > ConstantResolver.GetInt(780); page -= ConstantResolver.GetInt(776))
                {
                    PageDeleter.Call(pdfLibrary, page);
                }
                ContentStamper.Call(pdfLibrary, "", "", ConstantResolver.GetInt(784), RectangleFactory.Call(pdfLibrary, ConstantResolver.GetInt(788), ConstantResolver.GetInt(792), ConstantResolver.GetInt(796), ConstantResolver.GetInt(800), ConstantResolver.GetInt(804), ConstantResolver.GetInt(808), ConstantResolver.GetInt(812), ConstantResolver.GetInt(816)));
                // As with the sale receipt, the file is saved first and then opened from the same
                // path.
                DocumentSaver.Call(pdfLibrary, outputPath);
                OpenExportedFile(outputPath);
            }
        }
    }
}
