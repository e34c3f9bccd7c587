namespace QuickBooksConnector
{
    /// <summary>The input names and the input specification every operation shares (the operations' own parts extend it).</summary>
    internal partial class QbXmlBuilder
    {
        /// <summary>Names of the inputs the search operations read through these constants.</summary>
        public const string QbXmlVersion = "qbxmlversion";
        public const string txnstartdate = "starttxndate";
        public const string txnenddate = "endtxndate";
        public const string to = "includelinkedtxns";

        /// <summary>The inputs an operation adds to the common ones (none here; each object's handler gives its own).</summary>
        protected internal virtual string BuildInputSpec()
        {
            return "";
        }
    }
}
