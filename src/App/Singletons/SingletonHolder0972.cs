using System;
using System.ComponentModel;

namespace App.Singletons
{
    // Helper call: whether a background worker is still running.
    internal static class SingletonHolder0972
    {
        public static bool Invoke(BackgroundWorker worker) => worker.IsBusy;
    }
}
