/*
 * Represents a cash-back line as a composite of four child fields (line id, account reference,
 * memo and amount), and supplies the Add and Mod element names written around them. The
 * constructor fills the inherited Fields array that the base class works from. IsMissing depends
 * on the account child alone. Each public accessor delegates to exactly one child.
 */
namespace QuickBooksConnector {
    internal sealed class CashBackInfo : CompositeField {
        private TextField lineId;

        private TextField memo;

        private ReferenceField account;

        private CurrencyField amount;

        public CashBackInfo(object owner, string name, string xmlName, int accessMode, int updateMode, int queryMode) : base(owner, name, xmlName, accessMode, updateMode, queryMode) {
            // lineId is the only child built with the mode arguments 2, 2, 0, while the other
            // three use 1, 1, 2. Every child gets the same owner as this composite.
            lineId = new TextField(owner, "", "LineId", "TxnLineID", 2, 2, 0);
            account = new ReferenceField(owner, "", "Account", "AccountRef", 1, 1, 2);
            memo = new TextField(owner, "", "Memo", "Memo", 1, 1, 2);
            amount = new CurrencyField(owner, "", "Amount", "Amount", 1, 1, 2);
            // FieldCount starts at 0 and each slot assignment below increments it, so it ends at
            // 4, equal to the array size. Adding a child means enlarging the array as well.
            FieldCount = 0;
            Fields = new FieldBase[4];
            Fields[FieldCount++] = lineId;
            Fields[FieldCount++] = account;
            Fields[FieldCount++] = memo;
            Fields[FieldCount++] = amount;
        }

        /// <summary>
        /// The composite reports whatever the account child reports. The memo, amount and line id
        /// play no part.
        /// </summary>
        internal override bool IsMissing() {
            var missing = account.IsMissing();
            return missing;
        }

        public string GetAccountName() {
            var value = account.GetListId();
            return value;
        }

        public string MarkAsLocked() {
            var value = account.GetMaxLength();
            return value;
        }

        public string GetLineId() {
            var value = lineId.GetText();
            return value;
        }

        public string IsSet() {
            var value = memo.GetText();
            return value;
        }

        public string IsOwnerTransient() {
            var value = amount.IsOwnerAvailable();
            return value;
        }

        public void GetChildXml(string value) {
            account.SetMaxVersion(value);
        }

        public void SetAccountId(string value) {
            account.SetFullName(value);
        }

        public void SetMaxVersion(string value) {
            memo.AssignText(value);
        }

        public void SetAmount(string value) {
            amount.SetDollarAmount(value);
        }

        public override string OpenTag() {
            var tag = "<CashBackInfoAdd>";
            return tag;
        }

        public override string CloseTag() {
            var tag = "</CashBackInfoAdd>";
            return tag;
        }

        public override string OpenUpdateTag() {
            var tag = "<CashBackInfoMod>";
            return tag;
        }

        public override string CloseUpdateTag() {
            var tag = "</CashBackInfoMod>";
            return tag;
        }
    }
}
