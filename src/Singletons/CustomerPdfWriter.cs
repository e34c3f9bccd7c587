/*
 * Fills a PDF receipt template with payment transaction data and saves it to a time-stamped file,
 * using one DebenuPDFLibrary instance held for the object's lifetime. The constructor obtains that
 * instance through helper calls, choosing one of two resource strings according to
 * EnvironmentCheck, then runs further checks on it and reports failures through a message from
 * SingletonHolder0704. WriteTransactionReceipt ensures the output folder exists, loads the
 * template, sets many named fields, removes trailing pages, draws, saves and passes the result to
 * OpenDocument. Dispose hands the library to InstanceHolder1035 once, then passes the object
 * itself to SingletonHolder0093.
 */
#region Using statements

using System;
using System.Windows.Forms;

using Singletons;
using TelvoLio.Notifications;

#endregion

namespace Singletons {
    internal partial class CustomerPdfWriter : System.IDisposable {
        #region Fields

        /// <summary>
        /// Set by the first Dispose3 call, whatever its argument, so the library is released at
        /// most once through Dispose3.
        /// </summary>
        bool isDisposed;
        /// <summary>
        /// Created in the constructor and shared by every instance method, so the order of load,
        /// select and save calls across methods acts on one library state.
        /// </summary>
        DebenuPDFLibraryDLL1011.PDFLibrary pdfLibrary;
        readonly TelvoLio.DBConnect dbConnection = new TelvoLio.DBConnect(StringResources.GetString(10613));
        readonly ErrorReporter valueHelper = new ErrorReporter();

        #endregion

        #region Constructors

        /// <summary>
        /// Construction completes even when the library checks fail; the failure is reported only
        /// through a message, and no exception is thrown.
        /// </summary>
        public CustomerPdfWriter() {
            InitializeLibrary();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both branches build the argument to SelfHolder093 the same way from Jasper and
        /// InstanceHolder0506, and differ only in the resource string (1 or 62) joined to that
        /// base.
        /// </summary>
        void InitializeLibrary() {
            if (EnvironmentCheck.Invoke()) {
                pdfLibrary =
                    SelfHolder093.Invoke(
                        InstanceHolder10910.Invoke(
                            InstanceHolder0506.Call(Jasper.Invoke()),
                            StringResources.GetString(1)
                        )
                    );
            } else {
                pdfLibrary =
                    SelfHolder093.Invoke(
                        InstanceHolder10910.Invoke(
                            InstanceHolder0506.Call(Jasper.Invoke()),
                            StringResources.GetString(62)
                        )
                    );
            }
            // When Oxlip is true, InstanceHolder0832 is called with resource 119 and
            // InstanceHolder025 is then checked; when it is false, message 320 is shown instead.
            if (Oxlip.Call(pdfLibrary)) {
                int result =
                    InstanceHolder0832.Call(pdfLibrary, StringResources.GetString(119));
                // A zero from InstanceHolder025 leads to message 170 and an early return; the
                // returned DialogResult is not read.
                if (InstanceHolder025.Call(pdfLibrary) == 0) {
                    // show error in message
                    DialogResult dialogResult =
                        SingletonHolder0704.Invoke(StringResources.GetString(170));
                    return;
                }
            } else {
                // show error in message
                SingletonHolder0704.Invoke(StringResources.GetString(320));
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected virtual void Dispose3(bool disposing) {
            // The library is released only when disposing is true on the first call; after a first
            // call with false, a later call with true releases nothing because isDisposed is
            // already set.
            if (isDisposed == false) {
                if (disposing) {
                    InstanceHolder1035.Call(pdfLibrary);
                }
            }
            isDisposed = true;
        }

        #region IDisposable Implementation

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose() {
            // true: release both managed and unmanaged resources
            Dispose3(true);
            // Runs after Dispose3 has already marked the object disposed.
            SingletonHolder0093.Invoke(this);
        }

        #endregion

        /// <summary>
        /// Loads firstPath and then secondPath, reading a document id from InstanceHolder1186 after
        /// each load, passes the second id to InstanceHolder253, calls Opal with the first id, and
        /// writes to secondPath through Plover, the same call WriteTransactionReceipt uses for its
        /// output. The steps run in this order whatever integer codes the calls return.
        /// </summary>
        void DeleteOutputFile(string firstPath, string secondPath, bool deleteFirst) {
            int firstLoadResult =
                SingletonHolder1095.Call(pdfLibrary, firstPath, string.Empty);
            int firstDocument =
                InstanceHolder1186.Call(pdfLibrary);
            int secondLoadResult =
                SingletonHolder1095.Call(pdfLibrary, secondPath, string.Empty);
            int secondDocument =
                InstanceHolder1186.Call(pdfLibrary);
            InstanceHolder253.Call(pdfLibrary, secondDocument);
            int selectResult =
                Opal.Call(pdfLibrary, firstDocument);
            Plover.Call(pdfLibrary, secondPath);

            // The first file is handled only when deleteFirst is true and Holder025 is true for
            // firstPath.
            if (deleteFirst == true) {
                if (Holder025.Invoke(firstPath)) {
                    try {
                        InstanceHolder1149.Invoke(firstPath);
                    } catch {
                        // On any exception a message built from resource 454 and firstPath is
                        // shown, then the same call is repeated outside any try, so a second
                        // failure propagates to the caller.
                        DialogResult dialogResult =
                            SingletonHolder0704.Invoke(
                                SingletonHolder1262.Invoke(
                                    StringResources.GetString(454),
                                    firstPath
                                )
                            );
                        InstanceHolder1149.Invoke(firstPath);
                    }
                }
            }
        }

        /// <summary>
        /// Static and independent of the library: the text goes through InstanceHolder1327 with two
        /// resource strings, then is split with InstanceHolder183's separators and options from
        /// flag 6864 and rejoined by InstanceHolder1008.
        /// </summary>
        public static string NormalizeText(string text) {
            string result = text;
            result =
                InstanceHolder1327.Call(
                    result,
                    StringResources.GetString(626),
                    StringResources.GetString(629)
                );
            result =
                InstanceHolder1008.Invoke(
                    TussockHolder.Call(
                        result,
                        InstanceHolder183.Invoke(),
                        (StringSplitOptions)IntConstants.GetFlag(6864)
                    )
                );
            // Only when Garnet's value for the result exceeds the bound from flag 6868 is the
            // result replaced by Holder015's output, called with flags 6872 and 6876.
            if (Garnet.Call(result) > IntConstants.GetFlag(6868)) {
                result =
                    Holder015.Call(
                        result,
                        IntConstants.GetFlag(6872),
                        IntConstants.GetFlag(6876)
                    );
            }
            return result;
        }

        /// <summary>
        /// Returns true only when opening the file with the mode, access and share values from
        /// flags 6880, 6884 and 6888 throws an IOException; any other exception type propagates to
        /// the caller.
        /// </summary>
        protected virtual bool IsFileLocked(System.IO.FileInfo file) {
            //Here we will lock the file and if the file is locked then we will return true else we will return false.
            System.IO.FileStream stream = null;
            try {
                stream =
                    SingletonHolder1094.Call(
                        file,
                        (System.IO.FileMode)IntConstants.GetFlag(6880),
                        (System.IO.FileAccess)IntConstants.GetFlag(6884),
                        (System.IO.FileShare)IntConstants.GetFlag(6888)
                    );
            } catch (System.IO.IOException) {
                //the file is unavailable because it is:
                //still being written to: then return true
                //or being processed by another thread: then return true
                //or does not exist (has already been processed): then return true
                return true;
            } finally {
                // stream stays null when the open threw, so only a stream that was actually opened
                // is closed here.
                if (stream != null) {
                    SharedInstanceHolder69.Call(stream);
                }
            }

            // Reached only after a successful open, whose stream the finally block has already
            // closed.
            return false;
        }

        public void WriteTransactionReceipt(
            System.Data.DataTable table,
            AlertRequest request,
            AuthorizeNet.Api.Contracts.V1.createTransactionResponse response,
            int total,
            string description
        ) {
            // The folder check builds its path from special folder flag 6900, and the creation
            // from flag 6904, both joined with resource 115098.
            if (!InstanceHolder332.Invoke(
                    InstanceHolder10910.Invoke(
                        FolderLocator.Invoke((System.Environment.SpecialFolder)IntConstants.GetFlag(6900)),
                        StringResources.GetString(115098)
                    )
                )) {
                // create a new directory
                System.IO.DirectoryInfo createdDirectory =
                    InstanceHolder0066.Invoke(InstanceHolder10910.Invoke(
                        FolderLocator.Invoke((System.Environment.SpecialFolder)IntConstants.GetFlag(6904)),
                        StringResources.GetString(115098)
                        ));
            }
            // Uses the same base path as the constructor, joined with resource 115137.
            string templatePath =
                InstanceHolder10910.Invoke(
                    InstanceHolder0506.Call(Jasper.Invoke()),
                    StringResources.GetString(115137)
                );
            string localFolder =
                FolderLocator.Invoke(
                    (System.Environment.SpecialFolder)IntConstants.GetFlag(6908));
            string folderName =
                StringResources.GetString(
                    115098);
            // This time stamp, formatted with resource 785, names the output file; the time is
            // read again later for the date field, so the two can differ by the time spent in
            // between.
            System.DateTime now = SingletonHolder0765.Invoke();
            string outputPath =
                SingletonHolder0873.Invoke(
                    localFolder,
                    folderName,
                    InstanceHolder0594.Invoke(
                        ref now,
                        StringResources.GetString(785)
                    ),
                    StringResources.GetString(
                        115198)
                );
            // All field filling, drawing and saving happens only when the template load returns
            // the value of flag 6912; otherwise the method returns without writing a file or
            // reporting anything.
            if (SingletonHolder1095.Call(pdfLibrary, templatePath, string.Empty) ==
                IntConstants.GetFlag(6912)) {
                // Each StaticHolder107 call pairs a field name from a resource string with a
                // value; some results are stored in locals, and none are tested.
                int fieldResult1 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115223),
                        StringResources.GetString(115236));
                int fieldResult2 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115265),
                        StringResources.GetString(115278));
                int fieldResult3 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115367), description);
                StaticHolder107.Call(pdfLibrary,
                    StringResources.GetString(115390),
                    request.Name);
                int fieldResult4 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115419),
                        request.Description);
                int fieldResult5 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115444),
                        request.Reference);
                int fieldResult6 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115479),
                        response.transactionResponse.responseCode);
                now = SingletonHolder0765.Invoke();
                StaticHolder107.Call(pdfLibrary,
                    StringResources.GetString(115498),
                    InstanceHolder194.Invoke(ref now)
                );
                StaticHolder107.Call(pdfLibrary,
                    StringResources.GetString(115523),
                    response.transactionResponse.transId);
                // The account field joins accountType and accountNumber through
                // SingletonHolder1113 with resource 115555 between them.
                StaticHolder107.Call(pdfLibrary,
                    StringResources.GetString(115540),
                    SingletonHolder1113.Invoke(response.transactionResponse.accountType,
                        StringResources.GetString(115555),
                        response.transactionResponse.accountNumber)
                );
                int fieldResult7 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115560),
                        StringResources.GetString(115575));
                StaticHolder107.Call(pdfLibrary,
                    StringResources.GetString(115729),
                    StringResources.GetString(115768));
                int count = request.Count;
                int fieldResult8 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115837), SingletonHolder078.Invoke(ref count));
                // The per-unit figure is InstanceHolder593's value for total divided by
                // request.Count, so a value of 30.0 for a count of 4 gives 7.5.
                double unitAmount = InstanceHolder593.Invoke(total) / request.Count;
                StaticHolder107.Call(pdfLibrary,
                    StringResources.GetString(115870),
                    SingletonHolder1262.Invoke(StringResources.GetString(8730), unitAmount));
                // The same formatted total, built with format resource 8730, is written to three
                // fields: 115907, 8772 and 115936.
                StaticHolder107.Call(pdfLibrary,
                    StringResources.GetString(115907),
                    SingletonHolder1262.Invoke(StringResources.GetString(8730), InstanceHolder593.Invoke(total)));
                int fieldResult9 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(8772),
                        SingletonHolder1262.Invoke(StringResources.GetString(8730), InstanceHolder593.Invoke(total)));
                int fieldResult10 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115936),
                        SingletonHolder1262.Invoke(StringResources.GetString(8730), InstanceHolder593.Invoke(total)));
                int fieldResult11 =
                    StaticHolder107.Call(pdfLibrary,
                        StringResources.GetString(115959),
                        StringResources.GetString(115986));

                // Pages are removed counting down from the value InstanceHolder0143 returns, so
                // each removal leaves the lower page numbers still to be visited unchanged.
                for (int page = InstanceHolder0143.Call(pdfLibrary); page > IntConstants.GetFlag(6920); page -= IntConstants.GetFlag(6916)) {
                    PageRemover.Call(pdfLibrary,
                        page);
                }
                // SingletonHolder0034 is evaluated first with eight flag values, and its result
                // becomes the last argument to InstanceHolder1369, called with two empty strings
                // and flag 6924.
                int drawResult =
                    InstanceHolder1369.Call(
                        pdfLibrary,
                        string.Empty,
                        string.Empty,
                        IntConstants.GetFlag(6924),
                        SingletonHolder0034.Call(pdfLibrary,
                            IntConstants.GetFlag(6928),
                            IntConstants.GetFlag(6932),
                            IntConstants.GetFlag(6936),
                            IntConstants.GetFlag(6940),
                            IntConstants.GetFlag(6944),
                            IntConstants.GetFlag(6948),
                            IntConstants.GetFlag(6952),
                            IntConstants.GetFlag(6956)));
                // The file is saved to the time-stamped path and then opened by OpenDocument,
                // whatever saveResult holds.
                int saveResult =
                    Plover.Call(pdfLibrary, outputPath);
                OpenDocument(outputPath);
            }
        }
        #endregion Methods
    }
}
