using TelvoLio.FTP;
using System;
using System.ComponentModel;
using System.Threading;
namespace Singletons
{
    internal class FtpBackgroundWorker : System.IDisposable
    {
        private bool disposed;
        private System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
        public void StartWork()
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy, so
            // StartWork must not be called again while the loop runs.
            worker.RunWorkerAsync();
        }

        private void InitializeWorker()
        {
            worker.WorkerReportsProgress = IntConstants.GetFlag(68428) != 0;
            worker.WorkerSupportsCancellation = IntConstants.GetFlag(68432) != 0;
            worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
        }

        protected virtual void Dispose2(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Releases the worker only on the first explicit dispose.
                    worker.Dispose();
                }
            }
            disposed = IntConstants.GetFlag(68436) != 0;
        }
        public FtpBackgroundWorker()
        {
            InitializeWorker();
        }
        public void Dispose()
        {
            Dispose2(IntConstants.GetFlag(68440) != 0);
            GC.SuppressFinalize(this);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            // Cancellation is checked only between attempts, so a cancel request takes effect
            // after the current check and the pause finish; without WorkerSupportsCancellation
            // set, CancellationPending stays false and the loop never ends.
            while (!backgroundWorker.CancellationPending)
            {
                try
                {
                    // Each pass builds its own CheckConnect and the finally disposes it even when
                    // a call throws.
                    CheckConnect check = new CheckConnect();
                    try
                    {
                        Larch.Invoke(GraveHolder.Invoke(check));
                        StaticHolder118.Invoke(check);
                    }
                    finally
                    {
                        if (check != null)
                        {
                            check.Dispose();
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // The pause runs in finally, so it also follows a failed check; without it a
                    // failing check would retry with no delay and keep a thread busy.
                    Thread.Sleep(IntConstants.GetFlag(68444));
                }
            }
        }
    }
}
