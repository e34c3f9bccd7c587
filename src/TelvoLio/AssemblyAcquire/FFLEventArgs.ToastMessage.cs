using System;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// FFL Event To Listen To
    /// </summary>
    public class FFLEventArgs : EventArgs
    {
        private bool _isvalid;
        /// <summary>
        /// Starts empty rather than null, so subscribers can read the message even when no
        /// notification text was set.
        /// </summary>
        private string _toastmessage = string.Empty;

        /// <summary>
        /// FFLEvent Arguments
        /// </summary>
        public FFLEventArgs(bool valid)
        {
            _isvalid = valid;
        }

        /// <summary>
        /// Settable after construction, so a handler can change the validity result.
        /// </summary>
        public bool _IsValid { get => _isvalid; set => _isvalid = value; }

        public string _ToastMessage { get => _toastmessage; set => _toastmessage = value; }
    } 


}
