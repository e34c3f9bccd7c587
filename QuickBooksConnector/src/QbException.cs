namespace QuickBooksConnector
{
	using System;
	using System.Net.Sockets;

	/// <summary>
	/// Description of a bridge exception.
	/// </summary>
	internal class QbException : Exception
	{
		#region Static Member Functions

		public static string GetMessage(Exception e)
		{
            string s = e.Message;
            return s;
		}

		/// <summary>
		/// Codes come from QbException itself, from a socket error, or fall back to 700 for any
		/// other exception.
		/// </summary>
		public static int GetErrorCode(Exception e)
		{
            int i = ResolveErrorCode(e);
            return i;
		}
        #endregion
        #region Private Member Functions
        /// <summary>
        /// Order matters only in that QbException is tested first; a socket error keeps the
        /// operating system's socket error code unchanged.
        /// </summary>
        private static int ResolveErrorCode(Exception e)
		{
            int i;
            if (e is QbException)
			{
                i = ((QbException) e).ErrorCode();
			}

            else if (e is SocketException)
			{
                i = ((SocketException) e).ErrorCode;
			}

			else
			{
                // Any exception that is neither a bridge nor a socket exception is reported under
                // the single code 700.
                i = 700;
			}

            return i;
		}

		/// <summary>
		/// Transforms an exception into a readable error description.
		/// </summary>
		/// <param name="e">the exception.</param>
		/// <returns>A string that contains an error description from the given exception.</returns>
		private static string BridgeExceptionToString(Exception e)
		{
            string s;
            if (e is QbException)
			{
                s = ((QbException) e).GetErrorMessage();
			}
			else
			{
                s = "System error: " + QbException.GetMessage(e);
			}

            return s;
		}
        #endregion
        #region Constructors
        public QbException(Exception innerException, int iErrorCode, string errMsg) : base(errMsg, innerException)
		{
            this.errorCode = iErrorCode;
		}

		// Constructors

        public QbException(int iErrorCode, string errMsg) : this(null, iErrorCode, errMsg)
        {
        }

		// Constructor for internal error.
        public QbException(string errMsg) : this(0, errMsg)
        {
        }
		// Constructor from a regular exception.
        public QbException(Exception inner, string errMsg) : this(inner, ResolveErrorCode(inner), errMsg)
        {
        }
		// Constructor from a regular exception.
        public QbException(Exception inner) : this(inner, QbException.BridgeExceptionToString(inner))
        {
        }
        #endregion
        #region Member Functions

		// Member Functions
		
		// Returns the internal (bridge) error code.
        public virtual int ErrorCode()
		{
            int i = errorCode;
            return i;
		}
		public virtual string GetErrorMessage()
		{
			string s = Message;
            return s;
		}
        #endregion
        #region Data Members
        // Data Members
		private int errorCode = 0;
        #endregion
    }
}
