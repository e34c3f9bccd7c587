/*
 * Event arguments that carry a validity flag, set by the constructor and changeable later, plus a
 * toast message.
 */
using System;
namespace TelvoLio.Acquire
{
    public class FFLEventArgs : System.EventArgs
    {
        private bool _IsValidValue;
        /// <summary>
        /// Starts empty, so a handler that reads the message before anything sets it gets an empty
        /// string rather than null.
        /// </summary>
        private string _ToastMessageValue = string.Empty;

        public FFLEventArgs(bool valid)
        {
            _IsValidValue = valid;
        }
        public bool _IsValid
        {
            get
            {
                return _IsValidValue;
            }
            set
            {
                _IsValidValue = value;
            }
        }
        public string _ToastMessage
        {
            get
            {
                return _ToastMessageValue;
            }
            set
            {
                _ToastMessageValue = value;
            }
        }
    }
}
