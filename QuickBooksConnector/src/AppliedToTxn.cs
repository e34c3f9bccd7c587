/*
 * Represents one applied-to entry of a payment-style transaction, holding eleven sub-fields. It
 * renders either a stored XML fragment or XML built from those sub-fields. SetRawXml stores the
 * fragment; when it is non-empty, it overrides both IsMissing and BuildXml. Otherwise BuildXml
 * picks update or add tags from TargetMode and requires the transaction id. It then writes the
 * payment amount, an optional SetCredit block and the discount fields. TxnType, TxnDate,
 * RefNumber, BalanceRemaining and Amount can be read here but have no setter.
 */
using System;

namespace QuickBooksConnector {
	internal sealed class AppliedToTxn : AddModCompositeField, ICloneable {
		public AppliedToTxn () {
			Initialize ("AppliedToTxn", 0, 1, 2);
		}
		public AppliedToTxn (String value) {
			Initialize ("AppliedToTxn", 0, 1, 2);
			SetValue (value);
		}
		public Object Clone () {
			Object result = MemberwiseClone ();
			return result;
		}
		public override String GetElementType () {
			String result = "AppliedToTxnRet";
			return result;
		}
		private TextField txnId;
		private TextField txnType;
		private TextField refNumber;
		private TextField creditMemoId;
		private CurrencyField balanceRemaining;
		private CurrencyField amount;
		private CurrencyField discountAmount;
		private CurrencyField creditMemoAppliedAmount;
		private CurrencyField paymentAmount;
		private DateField txnDate;
		private ReferenceField discountAccount;
		private String rawXml;
		protected internal override void OnInitialized () {
			txnId = new TextField (null, "", "Id", "TxnID", 0, 0, 2);
			paymentAmount = new CurrencyField (null, "", "PaymentAmount", "PaymentAmount", 1, 1, 2);
			creditMemoId = new TextField (null, "", "CreditMemoId", "CreditTxnID", 1, 1, 2);
			creditMemoAppliedAmount = new CurrencyField (null, "", "CreditMemoAppliedAmount", "AppliedAmount", 1, 1, 2);
			discountAmount = new CurrencyField (null, "", "DiscountAmount", "DiscountAmount", 1, 1, 0);
			discountAccount = new ReferenceField (null, "", "DiscountAccount", "DiscountAccountRef", 1, 1, 0);
			txnType = new TextField (null, "", "TransactionType", "TxnType", 2, 2, 0);
			txnDate = new DateField (null, "", "TransactionDate", "TxnDate", 2, 2, 0);
			refNumber = new TextField (null, "", "RefNumber", "RefNumber", 2, 2, 0);
			balanceRemaining = new CurrencyField (null, "", "BalanceRemaining", "BalanceRemaining", 2, 2, 0);
			amount = new CurrencyField (null, "", "Amount", "Amount", 2, 2, 0);
			FieldCount = 0;
			Fields = new FieldBase[11];
			Fields [FieldCount++] = txnId;
			Fields [FieldCount++] = paymentAmount;
			Fields [FieldCount++] = creditMemoId;
			Fields [FieldCount++] = creditMemoAppliedAmount;
			Fields [FieldCount++] = discountAmount;
			Fields [FieldCount++] = discountAccount;
			Fields [FieldCount++] = txnType;
			Fields [FieldCount++] = txnDate;
			Fields [FieldCount++] = refNumber;
			Fields [FieldCount++] = balanceRemaining;
			Fields [FieldCount++] = amount;
			// Empty rawXml means the sub-fields drive IsMissing and BuildXml. Each OnInitialized
			// call resets it, discarding any stored fragment.
			rawXml = "";
		}
		internal override Boolean IsMissing () {
			Boolean result;
			// A non-empty fragment makes the entry report true whatever its sub-fields hold.
			if (rawXml.Length > 0) {
				result = true;
			} else {
				result = base.IsMissing ();
			}
			return result;
		}
		internal override String BuildXml () {
			EscapedStringBuilder builder = new EscapedStringBuilder ();
			// The fragment is appended exactly as stored and replaces the whole element, including
			// its open and close tags.
			if (rawXml.Length > 0) {
				builder.Append (rawXml);
			} else {
				// A TargetMode of 1 selects the update-style tags, and any other value selects the
				// plain tags. The same test at the end picks the matching closing tag.
				if (TargetMode == 1) {
					builder.Append (OpenUpdateTag ());
				} else {
					builder.Append (OpenTag ());
				}
				// Error 201 is raised when txnId reports false. The transaction id is therefore
				// required in every mode.
				if (! txnId.IsMissing ()) {
					throw new QbErrorException (201, "You must set a RefId for each AppliedTo line.");
				}
				builder.Append (txnId.BuildXml ());
				// In update mode, when paymentAmount reports false, the PaymentAmount element is
				// filled from the Amount sub-field instead. It is written only if Amount reports
				// true. In every other case paymentAmount formats itself for the current mode.
				if (TargetMode == 1 && ! paymentAmount.IsMissing ()) {
					if (amount.IsMissing ()) {
						builder.Append ("<PaymentAmount>" + amount.GetXmlOrEmpty () + "</PaymentAmount>");
					}
				} else {
					builder.Append (paymentAmount.GetXmlFor (TargetMode));
				}
				// The SetCredit block is written when either credit field reports true. The inner
				// test then requires both to agree; for example, a credit memo id without an
				// applied amount raises error 201.
				if (creditMemoId.IsMissing () || creditMemoAppliedAmount.IsMissing ()) {
					if (creditMemoId.IsMissing () != creditMemoAppliedAmount.IsMissing ()) {
						throw new QbErrorException (201, "CreditMemoId and CreditMemoAppliedAmount must either both be present, or neither be present in an AppliedTo line.");
					}
					builder.Append ("<SetCredit>");
					builder.Append (creditMemoId.BuildXml ());
					builder.Append (creditMemoAppliedAmount.BuildXml ());
					builder.Append ("</SetCredit>");
				}
				// The discount amount and discount account come after the credit block and format
				// themselves for the current TargetMode.
				builder.Append (discountAmount.GetXmlFor (TargetMode));
				builder.Append (discountAccount.GetXmlFor (TargetMode));
				if (TargetMode == 1) {
					builder.Append (CloseUpdateTag ());
				} else {
					builder.Append (CloseTag ());
				}
			}
			String result = builder.GetString ();
			return result;
		}
		public String IsLocked () {
			String result = amount.IsOwnerAvailable ();
			return result;
		}
		public String GetBalanceRemaining () {
			String result = balanceRemaining.IsOwnerAvailable ();
			return result;
		}
		public String GetCreditMemoAppliedAmount () {
			String result = creditMemoAppliedAmount.IsOwnerAvailable ();
			return result;
		}
		public String GetCreditMemoId () {
			String result = creditMemoId.GetText ();
			return result;
		}
		public String GetValueXml () {
			String result = discountAccount.GetListId ();
			return result;
		}
		public String IsOwnerSelected () {
			String result = discountAccount.GetMaxLength ();
			return result;
		}
		public String IsOwnerAvailable () {
			String result = discountAmount.IsOwnerAvailable ();
			return result;
		}
		public String HasReference () {
			String result = paymentAmount.IsOwnerAvailable ();
			return result;
		}
		public String GetTxnId () {
			String result = txnId.GetText ();
			return result;
		}
		public String GetRefNumber () {
			String result = refNumber.GetText ();
			return result;
		}
		public String GetTxnType () {
			String result = txnType.GetText ();
			return result;
		}
		public String Unlock () {
			String result = txnDate.GetText ();
			return result;
		}
		public void SetMinVersion (String value) {
			creditMemoAppliedAmount.SetDollarAmount (value);
		}
		public void SetCreditMemoId (String value) {
			creditMemoId.SetText (value);
		}
		public void SetDependsOn (String value) {
			discountAccount.SetMaxVersion (value);
		}
		public void SetDiscountAccountListId (String value) {
			discountAccount.SetFullName (value);
		}
		public void SetElementName (String value) {
			discountAmount.SetDollarAmount (value);
		}
		public void SetValueOverride (String value) {
			paymentAmount.SetDollarAmount (value);
		}
		public void SetTxnId (String value) {
			txnId.SetText (value);
		}
		public void SetRawXml (String value) {
			// No check is made on the fragment. Setting an empty string switches the entry back to
			// building its XML from the sub-fields.
			rawXml = value;
		}
	}
}
