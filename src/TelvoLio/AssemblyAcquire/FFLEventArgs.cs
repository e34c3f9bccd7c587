/*
 * Event data that carries a validity flag, set at construction and changeable later, along with an
 * optional toast message.
 */
using System;

namespace TelvoLio.AssemblyAcquire
{
    public class FFLEventArgs : EventArgs
    {
        #region Initialization 
        /// <summary>
        /// Only the flag is set here, so the message stays empty until it is assigned.
        /// </summary>
        public FFLEventArgs(Boolean valid)
        {
            isValid = valid;
        }
        #endregion

        #region Attributes -Private


        private Boolean isValid;
        /// <summary>
        /// Starts as an empty string rather than null, so reading it gives a non-null value unless
        /// null is assigned through the setter.
        /// </summary>
        private String toastMessage = string.Empty;


        #endregion

        #region Properties -Public
        public Boolean IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }

        public String ToastMessage
        {
            get { return toastMessage; }
            set { toastMessage = value; }
        }

        #endregion
    }

}
