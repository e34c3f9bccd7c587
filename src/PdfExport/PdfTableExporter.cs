/*
 * Fills a PDF form template with customer and payment data, flattens and encrypts it, saves it
 * under the local application data folder and passes the saved path to OpenDocument. It also
 * offers helpers that merge one PDF file into another, strip invalid characters from file names,
 * and test whether a file can be opened exclusively. All PDF work goes through one Debenu PDF
 * library instance. The constructor loads and unlocks that instance, and Dispose releases it, so
 * the instance must be created before any PDF method runs and must not be used after disposal.
 */
namespace PdfExport
{
    using System;
    using DebenuPDFLibraryDLL1011;
    using System.Windows.Forms;
    using System.IO;
    using AuthorizeNet.Api.Contracts.V1;
    using System.Data;

    internal sealed partial class PdfTableExporter : IDisposable
    {
        /// <summary>
        /// Set to true on the first ReleaseResources call, so later calls skip disposing the
        /// library a second time.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// The library instance keeps a currently selected document between calls, which
        /// WriteTextField and WriteReceipt rely on.
        /// </summary>
        private PDFLibrary pdfLibrary;
        /// <summary>
        /// Both fields are created when the object is constructed, before the constructor body
        /// runs.
        /// </summary>
        private readonly TelvoLio.DBConnect dbConnection = new TelvoLio.DBConnect(StringTable.Get(30526));
        private readonly SqlDataAccess dataHelper = new SqlDataAccess();
        ///<summary>
        ///Class constructor.
        ///</summary>
        public PdfTableExporter()
        {
            // Loading happens here, so every instance has pdfLibrary assigned before any other
            // method can use it.
            InitializePdf();
        }
        private void InitializePdf()
        {
            // A process can only load a native DLL of its own bitness, so the 64-bit and 32-bit
            // builds are picked from two different file names in the application base directory.
            if (Environment.Is64BitProcess)
            {
                pdfLibrary = new PDFLibrary(AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(3905));
            }
            else
            {
                pdfLibrary = new PDFLibrary(AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(3966));
            }
            if (pdfLibrary.LibraryLoaded())
            {
                // Success is judged below by Unlocked() returning a nonzero value, not by the
                // value returned here.
                int unlockResult = pdfLibrary.UnlockKey(StringTable.Get(4023));
                if (pdfLibrary.Unlocked() == 0)
                {
                    // The constructor still completes after this message, so callers get an
                    // instance whether or not unlocking worked.
                    DialogResult result = MessageBox.Show("PDF Library trial license key has expired.");
                    return;
                }
            }
            else
            {
                DialogResult result = MessageBox.Show("PDF Library unregistered license key.");
            }
        }

        /// <summary>
        /// Dispose passes true, so only that path disposes the library; the flag is set whatever
        /// the argument is.
        /// </summary>
        protected void ReleaseResources(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    pdfLibrary.Dispose();
                }
            }
            disposed = true;
        }
        public void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Loads the file at imageFilePath and then the file at pageIndices, and merges the first
        /// into the second, which is selected. The result overwrites pageIndices, and when doEmbed
        /// is true the imageFilePath file is deleted afterwards.
        /// </summary>
        private void WriteTextField(string imageFilePath, string pageIndices, bool doEmbed)
        {
            pdfLibrary.LoadFromFile(imageFilePath, "");
            int firstDocumentId = pdfLibrary.SelectedDocument();
            int loadResult = pdfLibrary.LoadFromFile(pageIndices, "");
            int secondDocumentId = pdfLibrary.SelectedDocument();
            pdfLibrary.SelectDocument(secondDocumentId);
            pdfLibrary.MergeDocument(firstDocumentId);
            // Saving back to the second path replaces that file with the merged result.
            pdfLibrary.SaveToFile(pageIndices);
            if (doEmbed)
            {
                if (File.Exists(imageFilePath))
                {
                    try
                    {
                        File.Delete(imageFilePath);
                    }
                    catch
                    {
                        // After the message, the delete is tried once more; if it fails again, the
                        // exception leaves the method.
                        MessageBox.Show(string.Format("Could not clean up temporary image for embedding: '{0}'", imageFilePath));
                        File.Delete(imageFilePath);
                    }
                }
            }
        }
        ///<summary>
        ///Remove troublesome characters from the filename
        ///</summary>
        ///<param name="fileName">The filename to fix</param>
        ///<return>The fixed filename</return>
        ///<remarks>
        ///<para>Avoid troublesome characters such as those in a domain name (http://) from being placed in the filename.</para>
        ///</remarks>
        public static string NormalizeText(string fileName)
        {
            string cleaned = fileName;
            cleaned = cleaned.Replace("http://", "");
            cleaned = string.Concat(cleaned.Split(Path.GetInvalidFileNameChars(),
                                                 StringSplitOptions.RemoveEmptyEntries));
            ///Trim length. Most of you know that Windows has file name length limits.
            if (cleaned.Length > 253)
            {
                // Remove(253) drops every character from index 253 onward, so the result is at
                // most 253 characters long.
                cleaned = cleaned.Remove(253);
            }
            // The result can be empty if every character of the input was invalid.
            return cleaned;
        }

        /// <summary>
        /// Reports true for any IOException, including a missing file, because
        /// FileNotFoundException derives from IOException. Other exceptions, such as
        /// UnauthorizedAccessException, are not caught.
        /// </summary>
        protected bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                // The probe stream is closed here so that the check itself does not leave the file
                // held open.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        public void WriteReceipt(DataTable personData, ReportMailer PDPay, createTransactionResponse res, int totalAmount, string invoiceFileName)
        {
            // Creates the output folder on first use; later calls find it already present.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\GatePass"))
            {
                DirectoryInfo folder = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\GatePass");

            }
            string imageFilePath = AppDomain.CurrentDomain.BaseDirectory + @"\Media\US_Public_Affairs_conducted.png";
            // The output name joins the folder path, the current time formatted with a StringTable
            // pattern, and a StringTable suffix.
            string PDPIFileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\GatePass" + DateTime.Now.ToString(StringTable.Get(4633)) + StringTable.Get(4654);
            // If the template fails to load, the method returns without writing or showing
            // anything.
            if (pdfLibrary.LoadFromFile(imageFilePath, "") == ResourceBlob.ReadInt32(596))
            {
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4679), StringTable.Get(4692));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4721), StringTable.Get(4734));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4823), invoiceFileName);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4846), PDPay.ProductVersion);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4875), PDPay.CustomerName);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4900), PDPay.ProductCode);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4935), res.transactionResponse.responseCode);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4954), DateTime.Now.ToShortDateString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4979), res.transactionResponse.transId);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(4996), res.transactionResponse.accountType + " " + res.transactionResponse.accountNumber);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5016), StringTable.Get(5031));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5185), StringTable.Get(5224));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5293), PDPay.SeatCount.ToString());
                // With totalAmount 300 and SeatCount 4 this gives 75.0. The dividend is a double,
                // so a SeatCount of zero gives infinity, or NaN when the total is also 0, rather
                // than an exception.
                double amountPerSeat = Convert.ToDouble(totalAmount) / PDPay.SeatCount;
                // The per-seat amount and the three total fields below all use the same
                // StringTable format pattern.
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5326), string.Format(StringTable.Get(5363), amountPerSeat));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5394), string.Format(StringTable.Get(5363), Convert.ToDouble(totalAmount)));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5423), string.Format(StringTable.Get(5363), Convert.ToDouble(totalAmount)));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5440), string.Format(StringTable.Get(5363), Convert.ToDouble(totalAmount)));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5463), StringTable.Get(5490));
                // The fields are flattened from the highest index downward. Flattening removes a
                // field, which would shift the indices of the fields after it during a forward
                // walk.
                for (int fieldIndex = pdfLibrary.FormFieldCount(); fieldIndex > ResourceBlob.ReadInt32(604); fieldIndex -= ResourceBlob.ReadInt32(600))
                {
                    pdfLibrary.FlattenFormField(fieldIndex);
                }
                // The document is encrypted with empty passwords, using permission flags built by
                // EncodePermissions from the ResourceBlob values.
                pdfLibrary.EncryptWithPermissions("", "", ResourceBlob.ReadInt32(608), pdfLibrary.EncodePermissions(ResourceBlob.ReadInt32(612), ResourceBlob.ReadInt32(616), ResourceBlob.ReadInt32(620), ResourceBlob.ReadInt32(624), ResourceBlob.ReadInt32(628), ResourceBlob.ReadInt32(632), ResourceBlob.ReadInt32(636), ResourceBlob.ReadInt32(640)));
                pdfLibrary.SaveToFile(PDPIFileName);
                // OpenDocument receives the path only after SaveToFile has written the file.
                OpenDocument(PDPIFileName);
            }
        }
    }
}
