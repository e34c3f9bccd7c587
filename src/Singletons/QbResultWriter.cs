/*
 * Runs QuickBooks cleanup on a BackgroundWorker. A caller passes a list of customer references to
 * StartCleanup or RecacheLists, and the worker walks that list on a background thread, running a
 * gateway procedure for each entry and reporting a progress code after each one. One special entry
 * instead pulls the customer table from the gateway, blanks two phone columns and writes the table
 * through the database connection. The progress handler turns each code into a console message,
 * and the list is held in a field shared between the starting call and the worker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime;
using System.Text;
using TelvoLio;

namespace Singletons
{
    internal sealed class QbResultWriter : IDisposable
    {
        /// <summary>
        /// Set by StartCleanup just before the worker starts and read by worker_DoWork; a later
        /// StartCleanup call replaces it.
        /// </summary>
        private string[] customerRefWhiteList;

        private bool disposed = false;

        private BackgroundWorker worker = new BackgroundWorker();

        private QuickBooksGateway gateway = new QuickBooksGateway();

        private DBConnect db = new DBConnect("MySQL Lucky Bacon");

        public QbResultWriter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the three worker events once, from the constructor; progress reporting must be
        /// enabled here or ReportProgress in worker_DoWork throws InvalidOperationException.
        /// </summary>
        private void InitializeComponent()
        {
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);

            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);

            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        /// <summary>The named QuickBooks lists (vendors, items) are refreshed by the same worker as StartCleanup.</summary>
        public void RecacheLists(string[] lists)
        {
            StartCleanup(lists);
        }

        public void StartCleanup(string[] theCustomerRefWhiteList)
        {
            customerRefWhiteList = theCustomerRefWhiteList;
            // BackgroundWorker throws InvalidOperationException if a previous run is still busy,
            // so calls to StartCleanup or RecacheLists must not overlap.
            worker.RunWorkerAsync();
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int percent = e.ProgressPercentage;
            // Codes are offset by a base index, so base selects case 0 and base+3 prints the
            // bill-address message; any value outside base to base+5 prints nothing.
            switch (percent - IntConstants.GetIndex(504))
            {
                case (0):
                    Console.WriteLine("Standardization not done yet. Skipping to setup...");
                    break;
                case (1):
                    Console.WriteLine("Address book is empty. Building...");
                    break;
                case (2):
                    Console.WriteLine("Standardizing ship addresses");
                    break;
                case (3):
                    Console.WriteLine("Standardizing bill addresses");
                    break;
                case (4):
                    Console.WriteLine("Saving address book to QuickBooks.");
                    break;
                case (5):
                    Console.WriteLine("Updating customer list");
                    break;
                default:
                    return;
            }
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            // Cancellation is checked once, before the loop; setting e.Cancel makes
            // RunWorkerCompleted see a cancelled run.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            foreach (string customerRef in customerRefWhiteList)
            {
                // Null or empty entries run no procedure and report no progress.
                if (string.IsNullOrEmpty(customerRef))
                {
                    continue;
                }
                else if (customerRef == "bacon")
                {
                    // Same procedure text as the fallback branch, but with different numeric
                    // arguments and a different progress code.
                    gateway.ExecuteProcedure(string.Format(StringResources.GetString(16333), customerRef), IntConstants.GetIndex(516), "");
                    bw.ReportProgress(IntConstants.GetIndex(520));
                }
                else if (customerRef == StringResources.GetString(16322))
                {
                    gateway.ExecuteProcedure(StringResources.GetString(16467), IntConstants.GetIndex(524), "");

                    DataTable standardizedAddresses = gateway.QueryTable("customer", IntConstants.GetIndex(528) != 0, IntConstants.GetIndex(532), IntConstants.GetIndex(536), "", "", "");
                    standardizedAddresses.TableName = StringResources.GetString(16322);
                    // Both phone columns are set to DBNull in every row before the table is
                    // written out.
                    foreach (DataRow row in standardizedAddresses.Rows) {
                        row["BILLPHONE"] = DBNull.Value;
                        row["BILLCELL"] = DBNull.Value;
                    }
                    // AcceptChanges commits the cleared values, so every row reaches
                    // updateQbLogbyDataTable in the Unchanged state.
                    standardizedAddresses.AcceptChanges();
                    Boolean results = db.updateQbLogbyDataTable(standardizedAddresses);
                    bw.ReportProgress(IntConstants.GetIndex(540));
                }
                else
                {
                    gateway.ExecuteProcedure(string.Format(StringResources.GetString(16333), customerRef), IntConstants.GetIndex(544), "");
                    bw.ReportProgress(IntConstants.GetIndex(548));
                }
            }
        }

        protected void ReleaseResources(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing; only the worker is
            // released here.
            if (!disposed)
            {
                if (disposing)
                {
                    worker.Dispose();
                }
                disposed = true;
            }
        }

        public void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }

    }
}
