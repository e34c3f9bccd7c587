/*
 * Event arguments that carry a validity flag and a toast message, each exposed under two property
 * names backed by one field.
 */
using System;

namespace TelvoLio.Controls
{
    public class FFLEventArgs : EventArgs
    {
        private bool _isValidValue;
        /// <summary>
        /// Starts empty rather than null, so the message reads as a string when no handler sets
        /// one.
        /// </summary>
        private string _toastMessageValue = string.Empty;
        public FFLEventArgs(bool valid)
        {
            _isValidValue = valid;
        }

        /// <summary>
        /// Shares _isValidValue with IsValid, so a write through either name is seen by the other.
        /// </summary>
        public bool _IsValid
        {
            get { return _isValidValue; }
            set { _isValidValue = value; }
        }

        public string _ToastMessage
        {
            get { return _toastMessageValue; }
            set { _toastMessageValue = value; }
        }

        // The names the validators read and set.
        public bool IsValid
        {
            get { return _isValidValue; }
            set { _isValidValue = value; }
        }

        public string ToastMessage
        {
            get { return _toastMessageValue; }
            set { _toastMessageValue = value; }
        }
    }
}
