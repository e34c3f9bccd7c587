using System;

namespace App.Shared
{
    internal sealed class OperationResultEventArgs : EventArgs
    {
        public OperationResultEventArgs(bool success, Exception error)
        {
            Success = success;
            Error = error;
        }

        public bool Success { get; private set; }
        public Exception Error { get; private set; }
    }
}
