/*
 * Event data pairing a validity flag, first set by the constructor, with a message; public setters
 * keep both writable afterwards.
 */
namespace TelvoLio.Dispositions
{
    public class FFLEventArgs : System.EventArgs
    {
        private bool _isValid;
        /// <summary>
        /// Starts empty rather than null, so readers get a string when no message was set.
        /// </summary>
        private string _toastMessage = string.Empty;

        public FFLEventArgs(bool valid)
        {
            _isValid = valid;
        }

        public bool _IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        public string _ToastMessage
        {
            get { return _toastMessage; }
            set { _toastMessage = value; }
        }
    }
}
