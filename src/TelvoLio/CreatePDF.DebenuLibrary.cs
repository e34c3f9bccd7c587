using DebenuPDFLibraryDLL1011;

using Microsoft.Win32;

using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using File = System.IO.File;

namespace TelvoLio
{
    /// <summary>
    /// CreatePDF.
    /// Implements the <see cref="System.IDisposable" />
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public partial class CreatePDF : IDisposable
    {
        /// <summary>
        /// The pdf library
        /// </summary>
        private PDFLibrary pdfLibrary;

        /// <summary>
        /// The disposed value
        /// </summary>
        private bool disposed;  // To detect redundant calls

        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePDF"/> class.
        /// </summary>
        public CreatePDF()
        {
            InitializeLibrary();
        }

        /// <summary>
        /// Loads and unlocks the PDF library.
        /// </summary>
        private void InitializeLibrary()
        {
            // The license string differs by process bitness, so the key suffix must match the 32-
            // or 64-bit library the process loads.
            if (Environment.Is64BitProcess)
                pdfLibrary = new PDFLibrary(String.Concat(Properties.Settings.Default.DebenuLicense, "<LICENSE_KEY_SUFFIX_A>"));
            else
                pdfLibrary = new PDFLibrary(String.Concat(Properties.Settings.Default.DebenuLicense, "<LICENSE_KEY_SUFFIX_B>"));

            // Unlocking is only attempted when the native library loaded; otherwise only a message
            // is shown and pdfLibrary remains unusable for later calls.
            if (pdfLibrary.LibraryLoaded())
            {
                int result_pdfCE = pdfLibrary.UnlockKey("<UNLOCK_KEY>");

                // The return value of UnlockKey is not checked; Unlocked() is the state this test
                // relies on.
                if (pdfLibrary.Unlocked() == 0)
                {
                    DialogResult bRet =
                        MessageBox.Show("An error occurred unlocking the PDFLibrary.");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Failed to run safety check...");
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    pdfLibrary.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        { Dispose(true); GC.SuppressFinalize(this); }

        #endregion IDisposable Support

        /// <summary>
        /// Merges a PDF into another, saves the result and optionally deletes the merged file.
        /// </summary>
        /// <param name="fileToAttachToPDF">The file to attach to PDF.</param>
        /// <param name="newAttachment">The new attachment.</param>
        /// <param name="PrintAfterCreation">if set to <c>true</c> the attached file is deleted afterwards.</param>
        private void TryDeleteFile(
            string fileToAttachToPDF, string newAttachment, bool PrintAfterCreation)
        {
            // The first loaded document becomes the selected one, so its handle is captured before
            // the second load changes the selection.
            pdfLibrary.LoadFromFile(fileToAttachToPDF, string.Empty);
            int fileToHandle =
                pdfLibrary.SelectedDocument();
            int fileToMergeHandle =
                pdfLibrary.LoadFromFile(newAttachment, string.Empty);
            int openadHandle =
                pdfLibrary.SelectedDocument();
            // The merged document is reselected so that MergeDocument appends the first file into
            // it and SaveToFile writes the combined result over newAttachment.
            int fileHandle =
                pdfLibrary.SelectDocument(openadHandle);
            int pdfHandle =
                pdfLibrary.MergeDocument(fileToHandle);
            int pdfMergeHandle =
                pdfLibrary.SaveToFile(newAttachment);

            // Only fileToAttachToPDF is deleted here; newAttachment always keeps the merged
            // output.
            if (PrintAfterCreation)
            {
                if (File.Exists(fileToAttachToPDF))
                {
                    try { File.Delete(fileToAttachToPDF); }
                    catch
                    {
                        DialogResult dialogResult =
                            MessageBox.Show(String.Concat("Unable to overwrite ", fileToAttachToPDF));
                        try { File.Delete(fileToAttachToPDF); } catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Cleans the name of the file.
        /// </summary>
        /// <param name="filename">Name of the file.</param>
        /// <returns>System.String.</returns>
        public static string CleanFileName(string filename)
        {
            string newFileName = filename;
            newFileName = Regex.Replace(newFileName, @"[^\w\.@-]", " ");
            // Splitting on an empty separator array splits on whitespace, and RemoveEmptyEntries
            // drops the empty pieces, so concatenating them removes every whitespace character; "a
            // b  c" becomes "abc".
            newFileName = String.Concat(newFileName.Split(new char[0], StringSplitOptions.RemoveEmptyEntries));
            // The result is capped at four characters, so "report.pdf" comes back as "repo";
            // shorter names pass through unchanged.
            if (newFileName.Length > 04)
                newFileName = newFileName.Substring(0, 04);
            return newFileName;
        }

        /// <summary>
        /// Determines whether [is file locked] [the specified file].
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns><c>true</c> if [is file locked] [the specified file]; otherwise, <c>false</c>.</returns>
        protected virtual bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // Opening with FileShare.None fails with IOException whenever any other handle is
                // open on the file, which is what marks it as locked.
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
                // The stream is closed in finally so this check never leaves the file held open
                // itself.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Opens the specified file, using the configured printing software settings if any.
        /// </summary>
        /// <param name="file">The file.</param>
        private void LaunchFile(
            string file)
        {
            string printingSoftware = string.Empty;
            // The database connection is disposed as soon as the setting is read, before any
            // process is started.
            using (var db = DataAccess.NAISQL19Prod())
                printingSoftware = db.ExecuteScalar<string>(
                    UtilitySQLFuncs._TelvoLio_GetUserConfigurations, "PrintingSoftware");
            if (!String.IsNullOrEmpty(printingSoftware))
            {
                Process process = new Process();
                try
                {
                    // The configured printing software value is passed as the argument string
                    // while the file itself is the program to start, so the shell's association
                    // for the file decides what runs.
                    process.StartInfo.Arguments = printingSoftware ?? "";
                    process.StartInfo.FileName = file ?? "";

                    process.Start();
                    return;
                }
                catch { Process.Start(file ?? ""); return; }
                finally { process.Dispose(); }
            }
            else
            {
                // With no printing software configured, the file is opened by its default
                // association with no arguments.
                Process process = new Process();
                try
                {
                    process.StartInfo.FileName = file ?? "";
                    process.Start();
                    return;
                }
                catch { Process.Start(file ?? ""); return; }
                finally { process.Dispose(); }
            }
        }
    }
}
