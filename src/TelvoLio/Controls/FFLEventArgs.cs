/*
 * Event arguments holding a validity flag from the constructor and a toast message, both writable
 * afterwards.
 */
using System;

namespace TelvoLio.Controls
{
    public class FFLEventArgs : EventArgs
    {
        private bool _isValid;
        /// <summary>
        /// Empty by default, not null.
        /// </summary>
        private string _ToastMsg = string.Empty;
        public FFLEventArgs(bool valid)
        {
            _isValid = valid;
        }

        public bool _IsValid { 
            get { return _isValid; } 
            set => _isValid = value;
        }

        public string _ToastMessage { get => _ToastMsg; set => _ToastMsg = value; }
    }
}
