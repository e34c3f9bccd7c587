/*
 * Wraps one native PDF library instance that loads in the constructor and is released by Dispose,
 * which callers must invoke when finished. The constructor picks the 32- or 64-bit library file
 * from the application folder to match the process and unlocks it, reporting failure in a message
 * box. AddAttachment merges one loaded PDF into another and saves over the second file. ProcessPDF
 * looks up the current user's configured program through DataAccess and starts it on a PDF, or
 * starts the PDF directly when none is set.
 */
using System;
using System.Diagnostics;
using DebenuPDFLibraryDLL1011;
using System.IO;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        /// <summary>
        /// Shared library handle used by every instance method; assigned once in LoadDebenuLibrary
        /// and released only by Dispose(true).
        /// </summary>
        PDFLibrary PDFDoc1;
        private bool disposedValue;

        public CreatePDF()
        {
            LoadDebenuLibrary();
        }
        private void LoadDebenuLibrary()
        {
            // A process can only load a native library built for its own bitness, so the file is
            // chosen from Is64BitProcess.
            if (Environment.Is64BitProcess)
            {
                PDFDoc1 = new PDFLibrary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDF_LIBRARY_64BIT_PLACEHOLDER"));
            }
            else
            {
                PDFDoc1 = new PDFLibrary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDF_LIBRARY_32BIT_PLACEHOLDER"));
            }
            if (PDFDoc1.LibraryLoaded())
            {
                int unlockResult = PDFDoc1.UnlockKey("YOUR_LICENSE_KEY");
                // If unlocking fails, the method returns after the message and PDFDoc1 stays
                // loaded but locked.
                if (PDFDoc1.Unlocked() == 0)
                {
                    DialogResult result = MessageBox.Show("Unable to activate the Debenu Library:");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Unable to open Debenu PDF Library to generate PDF.  Pleae contact Jane Doe at Example Software");
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes every call after the first do nothing.
            if (!disposedValue)
            {
                // Only the explicit Dispose path releases the library; Dispose(false) just marks
                // the object disposed.
                if (disposing)
                {
                    PDFDoc1.ReleaseLibrary();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Loads att, then Filename, selects the Filename document, merges the att document into it
        /// and saves the result back over Filename.
        /// </summary>
        private void AddAttachment(string att, string Filename, bool Overwrite)
        {
            PDFDoc1.LoadFromFile(att, String.Empty);
            // Each ID is read from the selected document straight after the matching
            // LoadFromFile call, so the order of these calls decides which ID
            // each value gets.
            int FileID = PDFDoc1.SelectedDocument();
            int namefile = PDFDoc1.LoadFromFile(Filename, String.Empty);
            int NameID = PDFDoc1.SelectedDocument();
            int NameRes = PDFDoc1.SelectDocument(NameID);
            int FileRes = PDFDoc1.MergeDocument(FileID);
            int AddFileAttachmentRes = PDFDoc1.SaveToFile(Filename);
            // With Overwrite set, the att file is deleted after the merged file has been saved.
            if (Overwrite)
            {
                if (File.Exists(att))
                {
                    try
                    {
                        File.Delete(att);
                    }
                    catch
                    {
                        // After the message, one more delete is tried and any second error is
                        // ignored.
                        DialogResult result = MessageBox.Show("There was a problem overwritting the existing file '" + att);
                        try { File.Delete(att); } catch { }
                    }
                }
            }
        }

        public static string CleanFileName(string filename)
        {
            string newFileName = filename;
            // '/' is replaced before stripping because it is also an invalid file-name character
            // and would otherwise vanish: "a/b:c" becomes "a-b:c", then ':' is dropped on Windows,
            // giving "a-bc".
            newFileName = newFileName.Replace("/","-");
            newFileName = string.Concat(newFileName.Split(System.IO.Path.GetInvalidFileNameChars(),StringSplitOptions.RemoveEmptyEntries));
            // Names longer than 256 characters are cut to the first 256.
            if (newFileName.Length>(256))
            {
                newFileName = newFileName.Substring(0,256);
            }
            return newFileName;
        }

        protected virtual bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // FileShare.None makes the open fail while any other handle is held, which is what
                // marks the file as locked.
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
                // Closing straight away ensures the check leaves no handle open on the file.
                if (stream != null)
                    stream.Close();
            }

            return false;
        }

        private void ProcessPDF(string PDFFileToProcess)
        {
            string printer = string.Empty;
            using (DataAccess da = new DataAccess())
            {
                // The returned string is used as the program to run, so it must name something
                // Process can start.
                printer = da.ReturnSingleString(UserTable.FFLUsers.PrinterID, "spTelvoLioUserTable_PrinterSelect_byID_Valid");
            }

            if (string.IsNullOrWhiteSpace(printer) == false)
            {
                Process printing = new Process();
                try
                {
                    printing.StartInfo.FileName = printer ?? "";
                    // Quoting keeps a path containing spaces as one argument.
                    printing.StartInfo.Arguments = "\"" + (PDFFileToProcess ?? "") + "\"";
                    bool e = printing.Start();
                }
                catch
                {
                    // If the configured program cannot be started, the PDF path itself is started
                    // instead.
                    Process process = Process.Start(PDFFileToProcess ?? "");
                }
                finally
                {
                    ((IDisposable)printing).Dispose();
                }
            }
            else
            {
                // No program is configured, so the PDF file itself is started.
                Process procRead = new Process();
                try
                {
                    procRead.StartInfo.FileName = PDFFileToProcess ?? "";
                    bool e = procRead.Start();
                }
                catch 
                {
                    Process process = Process.Start(PDFFileToProcess??"");
                }
                finally
                {
                    ((IDisposable)procRead).Dispose();
                }
            }
        }
    }
}
