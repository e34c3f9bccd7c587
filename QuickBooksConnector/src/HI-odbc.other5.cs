/*
 * Pairs a transaction ID with a line ID under a LinkToTxn element. The class supplies fixed open
 * and close tags and accessors for each part.
 */
using System.Data.Common;
using System.Resources;
using System.Windows.Forms;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal sealed class LinkToTxn : CompositeField
    {

        private TextField txnId;

        private TextField txnLineId;

        public LinkToTxn(object owner, string name, string alias, int minLength, int maxLength, int flags) : base(owner, name, alias, minLength, maxLength, flags)
        {
            txnId = new TextField(owner, "", "TxnId", "TxnID", 0, 2, 1);
            txnLineId = new TextField(owner, "", "TxnLineId", "TxnLineID", 0, 2, 1);
            this.FieldCount = 2;
            Fields = new FieldBase[2];
            Fields[0] = txnId;
            Fields[1] = txnLineId;
        }

        /// <summary>
        /// Reports missing when either part reports missing. It is false only when neither txnId
        /// nor txnLineId does.
        /// </summary>
        internal override bool IsMissing()
        {
            bool missing = txnId.IsMissing() || txnLineId.IsMissing();
            return missing;
        }

        public override string OpenTag()
        {
            string tag = "<LinkToTxn>";
            return tag;
        }

        public override string CloseTag()
        {
            string tag = "</LinkToTxn>";
            return tag;
        }

        /// <summary>
        /// Despite its name, returns the txnId text.
        /// </summary>
        public string GetMaxLength()
        {
            string value = txnId.GetText();
            return value;
        }

        public string GetTxnLineId()
        {
            string value = txnLineId.GetText();
            return value;
        }

        /// <summary>
        /// Despite its name, assigns the txnId text.
        /// </summary>
        public void SetMaxVersion(string value)
        {
            txnId.AssignText(value);
        }

        public void SetTxnLineId(string value)
        {
            txnLineId.AssignText(value);
        }
    }

}
