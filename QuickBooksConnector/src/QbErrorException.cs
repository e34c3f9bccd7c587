/*
 * Defines an exception that carries a numeric error code and a message, together with two static
 * lookups that work on those codes. MapErrorCode turns an incoming code into a code in the class's
 * own range. GetErrorDescription turns a code in that range into readable text. The two can be
 * chained, and the single-argument constructor uses the second to fill in its message, so a caller
 * can pass only a code. The only per-instance state declared here is extraInfo; the code and
 * message go to the QbException base constructor.
 */
namespace QuickBooksConnector
{
    /// <summary>
    /// Description of a bridge exception.
    /// </summary>
    internal sealed class QbErrorException : QbException
    {
        #region Static Member Functions

        /// <summary>
        /// Maps an incoming numeric code to the internal code space; for example 2010 becomes 652
        /// and 3101 becomes 806.
        /// </summary>
        internal static int MapErrorCode(int iErrorCode)
        {
            // Every case, including default, assigns i before its break, so i is always assigned
            // when it reaches the return and the switch cannot leave it unset.
            int i;
            // Every code not listed here, including 0, falls through to 899.
            switch (iErrorCode)
            {
                // Codes 1000 and 1010 map to the start of the 801 to 819 range, ahead of the
                // 3000-series codes, so they do not collide with them.
                case 1000:
                    i = 801;
                    break;

                case 1010:
                    i = 802;
                    break;

                // The 2000 to 2040 inputs go up in steps of ten and map one-to-one onto 651 to
                // 655, the only mapped results that GetErrorDescription has its own text for. For
                // example, 2020 gives 653, which is described as "Session authentication is
                // required before connecting.".
                case 2000:
                    i = 651;
                    break;

                case 2010:
                    i = 652;
                    break;

                case 2020:
                    i = 653;
                    break;

                case 2030:
                    i = 654;
                    break;

                case 2040:
                    i = 655;
                    break;

                // The 3000-series codes mostly take consecutive internal codes in input order. For
                // example, 3205 gives 812 and 3280 gives 818. Inputs in between that are not
                // listed, such as 3210, fall to the default.
                case 3000:
                    i = 803;
                    break;

                case 3090:
                    i = 804;
                    break;

                case 3100:
                    i = 805;
                    break;

                case 3101:
                    i = 806;
                    break;

                case 3120:
                    i = 807;
                    break;

                // 3130 and 3140 share one internal code, so the two cannot be told apart after
                // mapping.
                case 3130:
                case 3140:
                    i = 808;
                    break;

                // 3170 breaks the ordering: it maps to 819, the highest specific result, while the
                // next input, 3175, maps to 809. Internal order therefore does not follow input
                // order here.
                case 3170:
                    i = 819;
                    break;

                case 3175:
                    i = 809;
                    break;

                case 3180:
                    i = 810;
                    break;

                case 3200:
                    i = 811;
                    break;

                case 3205:
                    i = 812;
                    break;

                case 3220:
                    i = 813;
                    break;

                case 3231:
                    i = 814;
                    break;

                case 3240:
                    i = 815;
                    break;

                case 3250:
                    i = 816;
                    break;

                case 3260:
                    i = 817;
                    break;

                case 3280:
                    i = 818;
                    break;

                // Negative codes, unlisted codes and codes that are already in the internal range
                // all land here. For example, passing 652 back in gives 899, so mapping a code
                // twice loses it.
                default:
                    i = 899;
                    break;
            }

            // The result is always one of 651 to 655, 801 to 819, or 899, and never the input
            // unchanged.
            return i;
        }

        /// <summary>
        /// Returns the user-facing text for an internal code. Codes without a case, such as 752,
        /// 8xx or 899, yield "Unknown.", so callers raising those codes pass their own message.
        /// </summary>
        internal static string GetErrorDescription(int iErrorCode)
        {
            // Expects a code that is already in the internal range, not a raw incoming one.
            // GetErrorDescription(2010) gives "Unknown." because there is no 2010 case, while
            // GetErrorDescription(MapErrorCode(2010)) gives "Access not authorized.".
            string s;
            switch (iErrorCode)
            {
                // Code 0 is handled here, so the zero test in the default branch is never reached
                // with 0.
                case 0:
                    s = "No error.";
                    break;

                // The hundreds digit groups the texts. The 1xx codes cover value and format
                // errors, 2xx required fields, 3xx array and field indexing, 4xx access direction,
                // 5xx conflicting balance limits, 6xx connection and file access, and 7xx missing
                // records or objects.
                case 101:
                    s = "String too long.";
                    break;

                case 102:
                    s = "Tax identity must be in format ##-#######. (If working with the Canadian edition please set QBXMLVersion first.)";
                    break;

                case 103:
                    s = "Invalid date format.";
                    break;

                case 104:
                    s = "Invalid value for enumerated field.";
                    break;

                case 105:
                    s = "Invalid integer.";
                    break;

                case 106:
                    s = "Invalid dollar amount.";
                    break;

                case 107:
                    s = "Invalid boolean value (must be 'true' or 'false').";
                    break;

                case 108:
                    s = "Invalid number.";
                    break;

                case 109:
                    s = "Valid US address with City, State, Zip must be specified for 1099 Vendors.";
                    break;

                case 110:
                    s = "Bad string format.";
                    break;

                case 201:
                    s = "Required field unspecified.";
                    break;

                case 301:
                    s = "Array line count must be nonnegative.";
                    break;

                case 302:
                    s = "Array index out of bounds.";
                    break;

                case 303:
                    s = "Invalid field index.";
                    break;

                case 304:
                    s = "Unknown query field.";
                    break;

                case 401:
                    s = "Field not accessible as a special field.";
                    break;

                case 402:
                    s = "Write access attempted of readonly field.";
                    break;

                case 403:
                    s = "Read access attempted of writeonly field.";
                    break;

                case 501:
                    s = "Only one of BalanceMinimum and BalanceMaximum may be specified.";
                    break;

                // 601 to 613 are consecutive, but 614 to 698 have no case, so for example 650
                // yields "Unknown.". 699 is the catch-all text for a failed connection.
                case 601:
                    s = "Could not access QuickBooks.";
                    break;

                case 602:
                    s = "Could not open specified file.";
                    break;

                case 603:
                    s = "The version of QuickBooks currently being used is not supported.";
                    break;

                case 604:
                    s = "QuickBooks has not been installed properly.";
                    break;

                case 605:
                    s = "The specified file was of an incorrect version.";
                    break;

                case 606:
                    s = "Could not start QuickBooks. (Possible solution: If QuickBooks is not running you must specify a CompanyFile.)";
                    break;

                case 607:
                    s = "QuickBooks is open in a mode different than the one requested.";
                    break;

                case 608:
                    s = "QuickBooks cannot currently be accessed.";
                    break;

                case 609:
                    s = "An application name must be specified.";
                    break;

                case 610:
                    s = "A file name must be specified if one is not currently open in QuickBooks.";
                    break;

                case 611:
                    s = "Access denied.";
                    break;

                case 612:
                    s = "QuickBooks is busy and cannot open your application in the mode requested.";
                    break;

                case 613:
                    s = "A company file must be open for this operation.";
                    break;

                case 699:
                    s = "The connection to QuickBooks has failed for an unknown reason.";
                    break;

                case 701:
                    s = "QuickBooks does not have a record of the specified message.";
                    break;

                case 702:
                    s = "The object requested does not exist in QuickBooks.";
                    break;

                // The 651 to 655 texts are the targets of the 2000 to 2040 mapping in
                // MapErrorCode.
                case 651:
                    s = "Authentication failed.";
                    break;

                case 652:
                    s = "Access not authorized.";
                    break;

                case 653:
                    s = "Session authentication is required before connecting.";
                    break;

                case 654:
                    s = "Unsupported signon version.";
                    break;

                case 655:
                    s = "An internal QuickBooks Online error has occurred.";
                    break;

                // Any negative code or code without a case ends here as "Unknown.".
                default:
                    if (iErrorCode == 0)
                        s = "No error.";
                    else
                        s = "Unknown.";
                    break;
            }

            // Never returns null; each path, including default, assigns one of the fixed strings
            // above.
            return s;
        }
        #endregion
        #region Constructors
		/// <summary>
		/// Holds extra detail only when the three-argument constructor is used; it stays empty
		/// otherwise.
		/// </summary>
		internal string extraInfo = "";
        /// <summary>
        /// 999 has no case in GetErrorDescription, so the fixed message "Unknown." is passed
        /// explicitly.
        /// </summary>
        public QbErrorException() : base(999, "Unknown.")
        {
        }
        /// <summary>
        /// The message is used exactly as given and is not checked against the code. A caller can
        /// pair a code with any text, which is how codes without a description case, such as the
        /// 8xx results of MapErrorCode, get a useful message.
        /// </summary>
        public QbErrorException(int iErrorCode, string errMsg) : base(iErrorCode, errMsg)
        {
        }
        /// <summary>
        /// Behaves like the two-argument constructor but also keeps additionalInfo. The base
        /// constructor receives only the code and errMsg, so the extra detail stays in this class's
        /// field and is not part of the base message.
        /// </summary>
        public QbErrorException(int iErrorCode, string errMsg, string additionalInfo) : base(iErrorCode, errMsg)
        {
            // Runs after the base constructor has finished. It replaces the field's initial empty
            // string, so passing null leaves extraInfo null rather than empty.
            this.extraInfo = additionalInfo;
        }
        /// <summary>
        /// Derives the message from the code, for example 201 gives "Required field unspecified.".
        /// </summary>
        public QbErrorException(int iErrorCode) : base(iErrorCode, GetErrorDescription(iErrorCode))
        {
        }

		#endregion
	}
}
