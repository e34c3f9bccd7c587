using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// SummarizeBudgetRowsByType
    /// </summary>
    internal sealed class SummarizeBudgetRowsBy : ReportFilterElement
    {
        /// <summary>
        /// Built once in the static constructor from the four instances; GetAllowedValues returns
        /// it for the input descriptors.
        /// </summary>
        private static readonly string LIST_OF_VALUES;

        /// <summary>
        /// Class enum value.
        /// </summary>
        public static readonly SummarizeBudgetRowsBy ByClass = new SummarizeBudgetRowsBy("Class");
        /// <summary>
        /// Customer enum value.
        /// </summary>
        public static readonly SummarizeBudgetRowsBy ByCustomer = new SummarizeBudgetRowsBy("Customer");
        /// <summary>
        /// Account enum value.
        /// </summary>
        public static readonly SummarizeBudgetRowsBy ByAccount = new SummarizeBudgetRowsBy("Account");
        /// <summary>
        /// None enum value.
        /// </summary>
        public static readonly SummarizeBudgetRowsBy ByNone = new SummarizeBudgetRowsBy("None");

        private string label = "";

        /// <summary>
        /// Private, so the four static instances are the only ones that exist, and callers can
        /// compare them by reference.
        /// </summary>
        private SummarizeBudgetRowsBy(string value)
            : base("SummarizeBudgetRowsBy", value)
        {
            label = value;
        }

        public string GetLabel() { return label; }

        public static string GetAllowedValues()
        {
            return LIST_OF_VALUES;
        }

        /// <summary>
        /// Runs after all static field initializers, so the four instances already exist here. The
        /// result is "NONE, CLASS, CUSTOMER, ACCOUNT".
        /// </summary>
        static SummarizeBudgetRowsBy()
        {
            string[] values = { ByNone.GetLabel().ToUpper(), ", ", ByClass.GetLabel().ToUpper(), ", ", ByCustomer.GetLabel().ToUpper(), ", ", ByAccount.GetLabel().ToUpper() };
            LIST_OF_VALUES = String.Concat(values);
        }

        /// <summary>
        /// Parses a string into a SummarizeBudgetRowsBy enum value.
        /// </summary>
        /// <param name="s">String value to parse</param>
        /// <returns>Enum value</returns>
        public static SummarizeBudgetRowsBy Parse(string s)
        {
            SummarizeBudgetRowsBy SummarizeRowsBy;

            // if null then throw exception
            if (s == null)
            {
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", "SummarizeBudgetRowsBy");
            }

            // convert the incoming string to lower case so we can do
            // a case insenitive search when dealing with strings
            string lowercased = s.ToLower();

            // Both sides are lowercased, so "account" and "ACCOUNT" both map to ByAccount. Null
            // input has already thrown, and anything that matches none of the four labels throws
            // below.
            if (SummarizeBudgetRowsBy.ByNone.GetLabel().ToLower().Equals(lowercased))
            {
                SummarizeRowsBy = SummarizeBudgetRowsBy.ByNone;
            }
            else if (SummarizeBudgetRowsBy.ByClass.GetLabel().ToLower().Equals(lowercased))
            {
                SummarizeRowsBy = SummarizeBudgetRowsBy.ByClass;
            }
            else if (SummarizeBudgetRowsBy.ByCustomer.GetLabel().ToLower().Equals(lowercased))
            {
                SummarizeRowsBy = SummarizeBudgetRowsBy.ByCustomer;
            }
            else if (SummarizeBudgetRowsBy.ByAccount.GetLabel().ToLower().Equals(lowercased))
            {
                SummarizeRowsBy = SummarizeBudgetRowsBy.ByAccount;
            }

            else
            {
                // all else fails throw an exception
                throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", "SummarizeBudgetRowsBy", s);
            }
            return SummarizeRowsBy;
        }

        public override bool IsEnabled() 
        {
            // This is an identity check, so only ByNone reports false.
            bool retVal = !((object)this == (object)SummarizeBudgetRowsBy.ByNone);
            return retVal; 
        }
    }
}
