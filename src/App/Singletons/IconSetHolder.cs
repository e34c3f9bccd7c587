using System;
using System.ComponentModel;

namespace App.Singletons
{
    // Helper call: starts a background worker with an argument.
    internal static class IconSetHolder
    {
        public static void Invoke(BackgroundWorker worker, object argument) => worker.RunWorkerAsync(argument);
    }
}
