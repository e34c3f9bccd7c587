/*
 * Holds one account or item record as mutable strings and small integer codes, each with its own
 * setter and getter. The constructor runs Reset, so every string starts as "" and every code as 0.
 * Setters for integer codes check a range and throw with code 104 before touching the field. Time
 * setters keep strings that already have the expected shape and pass anything else through
 * DateField, while balance setters always pass through CurrencyField. City and State clear each
 * other, as do Zip and Country, and GetAccountTypeName turns the stored account type back into a
 * name.
 */
using System;
using QuickBooksConnector;

namespace QuickBooksConnector {

	/// <summary>
	/// Clone is a MemberwiseClone. Every field is a string or an int, so the copy can be changed
	/// through its setters without affecting the original.
	/// </summary>
	internal sealed class AccountRecord2 : ICloneable {
		private string createTime;
		private string modifyTime;
		private int activeStatus;
		private string name;
		private string fullName;
		private string number;
		private string bankNumber;
		private string subLevel;
		private string balance;
		private string openingBalance;
		private string totalBalance;
		private string description;
		private string note;
		private string phone;
		private string fax;
		private string email;
		private string contact;
		private string address;
		private string city;
		private string state;
		private string zip;
		private string country;
		private string alias;
		private string timeStamp;
		private string id;
		private string token;
		private string externalId;
		private int paidStatus;
		private int accountType = 0;
		private int itemType = 0;

		public AccountRecord2() {
			this.Reset();
		}

		public object Clone() {
			object ret = this.MemberwiseClone();
			return ret;
		}

		/// <summary>
		/// Reset writes every field, so calling it on a used record returns it to the state of a
		/// new one; no field is left null.
		/// </summary>
		public void Reset() {
			this.createTime = "";
			this.modifyTime = "";
			this.activeStatus = 0;
			this.name = "";
			this.fullName = "";
			this.number = "";
			this.bankNumber = "";
			this.subLevel = "";
			this.balance = "";
			this.openingBalance = "";
			this.totalBalance = "";
			this.description = "";
			this.note = "";
			this.phone = "";
			this.fax = "";
			this.email = "";
			this.contact = "";
			this.address = "";
			this.city = "";
			this.state = "";
			this.zip = "";
			this.country = "";
			this.paidStatus = 0;
			this.alias = "";
			this.itemType = 0;
			this.timeStamp = "";
			this.id = "";
			this.accountType = 0;
			this.token = "";
			this.externalId = "";
		}

		public void SetId(string inCwc) {
			this.id = inCwc;
		}

		public void SetTimeStamp(string inTimeModified) {
			// The value is kept as given when it is 19 characters with 'T' at index 10, or 25
			// characters with 'T' at index 10 and ':' at index 22. Any other length or layout goes
			// through FormatDate. Null input throws NullReferenceException at the Length check.
			bool needsFormat = (inTimeModified.Length != 19 || inTimeModified[10] != 'T') && (inTimeModified.Length != 25 || inTimeModified[10] != 'T' || inTimeModified[22] != ':');
			if(!needsFormat) {
				this.timeStamp = inTimeModified;
			}
			else {
				this.timeStamp = this.FormatDate(inTimeModified);
			}
		}

		public void SetCreateTime(string inEditSequence) {
			// Same shape test as SetTimeStamp; the result is stored in createTime.
			bool needsFormat = (inEditSequence.Length != 19 || inEditSequence[10] != 'T') && (inEditSequence.Length != 25 || inEditSequence[10] != 'T' || inEditSequence[22] != ':');
			if(!needsFormat) {
				this.createTime = inEditSequence;
			}
			else {
				this.createTime = this.FormatDate(inEditSequence);
			}
		}

		public void SetModifyTime(string inTimeCreated) {
			// Same shape test again; the result is stored in modifyTime.
			bool needsFormat = (inTimeCreated.Length != 19 || inTimeCreated[10] != 'T') && (inTimeCreated.Length != 25 || inTimeCreated[10] != 'T' || inTimeCreated[22] != ':');
			if(!needsFormat) {
				this.modifyTime = inTimeCreated;
			}
			else {
				this.modifyTime = this.FormatDate(inTimeCreated);
			}
		}

		public void SetNote(string inCwd) {
			// Runs the text through FormatDate. SetNoteText stores the same field unformatted, so
			// whichever of the two runs last decides note.
			this.note = this.FormatDate(inCwd);
		}

		public void SetDescription(string inListId) {
			// Pairs with SetDescriptionText the same way: both write description, one formatted
			// and one raw.
			this.description = this.FormatDate(inListId);
		}

		public void SetNoteText(string inCwd) {
			this.note = inCwd;
		}

		public void SetDescriptionText(string inListId) {
			this.description = inListId;
		}

		public void SetActiveStatus(int inSublevels) {
			// Accepts 0 to 3 inclusive. For example, 4 or -1 throws QbErrorException 104 and
			// leaves the previous value in place.
			bool isValid = inSublevels >= 0 && inSublevels <= 3;
			if(!isValid) {
				throw new QbErrorException(104, "Illegal value for ActiveStatus");
			}

			this.activeStatus = inSublevels;
		}

		public void SetName(string inOrignalBalAmtInGBP) {
			this.name = inOrignalBalAmtInGBP;
		}

		public void SetFullName(string inCashLoanRcvOfYear) {
			this.fullName = inCashLoanRcvOfYear;
		}

		public void SetNumber(string inOrignalBalInHC) {
			this.number = inOrignalBalInHC;
		}

		public void SetBankNumber(string inAsofDateFBalAmt) {
			this.bankNumber = inAsofDateFBalAmt;
		}

		public void SetSubLevel(string inAsofDateFBalAmtInHC) {
			this.subLevel = inAsofDateFBalAmtInHC;
		}

		public void SetBalance(string inPreparedBalance) {
			// The stored balance is whatever FormatAmount returns for the input, so it can differ
			// from the text passed in; the same holds for the opening and total balances.
			this.balance = this.FormatAmount(inPreparedBalance);
		}

		public void SetOpeningBalance(string inInitialBalance) {
			this.openingBalance = this.FormatAmount(inInitialBalance);
		}

		public void SetTotalBalance(string inPaidBalance) {
			this.totalBalance = this.FormatAmount(inPaidBalance);
		}

		public void SetPhone(string inBalAmtNonGL) {
			this.phone = inBalAmtNonGL;
		}

		public void SetFax(string inBalAmtInHC) {
			this.fax = inBalAmtInHC;
		}

		public void SetEmail(string accountBalForPrepyr) {
			this.email = accountBalForPrepyr;
		}

		public void SetContact(string avBalAmt12) {
			this.contact = avBalAmt12;
		}

		public void SetAddress(string amtBilledList) {
			this.address = amtBilledList;
		}

		public void SetCity(string supplier) {
			// Setting City empties State, and SetState does the reverse. Together with Reset, this
			// keeps at most one of the two non-empty.
			this.state = "";
			this.city = supplier;
		}

		public void SetState(string mfgr) {
			this.city = "";
			this.state = mfgr;
		}

		public void SetZip(string suppMfpnName) {
			// Zip and Country follow the same rule: setting one empties the other.
			this.zip = suppMfpnName;
			this.country = "";
		}

		public void SetCountry(string mfpnName) {
			this.zip = "";
			this.country = mfpnName;
		}

		public void SetPaidStatus(int inSublevels) {
			// Same 0 to 3 range as ActiveStatus, with its own message.
			bool isValid = inSublevels >= 0 && inSublevels <= 3;
			if(!isValid) {
				throw new QbErrorException(104, "Illegal value for PaidStatus");
			}

			this.paidStatus = inSublevels;
		}

		public void SetAlias(string inOrignalBalAmt) {
			this.alias = inOrignalBalAmt;
		}

		public void SetItemType(int inItemType) {
			// Accepts 0 to 11. Out of range it throws QbException rather than the QbErrorException
			// used by the other range checks.
			bool isValid = inItemType >= 0 && inItemType < 12;
			if(!isValid) {
				throw new QbException(104, "Illegal value for ItemType.");
			}

			this.itemType = inItemType;
		}

		public void SetToken(string suppPrefName) {
			this.token = suppPrefName;
		}

		public void SetExternalId(string mfpnPrefName) {
			this.externalId = mfpnPrefName;
		}

		public void SetAccountType(int inSublevels) {
			// Accepts 0 to 16: the codes GetAccountTypeName names, plus 0.
			bool isValid = inSublevels >= 0 && inSublevels < 17;
			if(!isValid) {
				throw new QbErrorException(104, "Illegal value for this AccountType");
			}

			this.accountType = inSublevels;
		}

		public string GetCreateTime() {
			string ret = this.createTime;
			return ret;
		}

		public string GetModifyTime() {
			string ret = this.modifyTime;
			return ret;
		}

		public int GetActiveStatus() {
			int ret = this.activeStatus;
			return ret;
		}

		public string GetName() {
			string ret = this.name;
			return ret;
		}

		public string GetFullName() {
			string ret = this.fullName;
			return ret;
		}
		
		public string GetNumber() {
			string ret = this.number;
			return ret;
		}

		public string GetBankNumber() {
			string ret = this.bankNumber;
			return ret;
		}

		public string GetSubLevel() {
			string ret = this.subLevel;
			return ret;
		}

		public string GetBalance() {
			string ret = this.balance;
			return ret;
		}

		public string GetOpeningBalance() {
			string ret = this.openingBalance;
			return ret;
		}

		public string GetTotalBalance() {
			string ret = this.totalBalance;
			return ret;
		}

		public string GetDescription() {
			string ret = this.description;
			return ret;
		}

		public string GetNote() {
			string ret = this.note;
			return ret;
		}

		public string GetPhone() {
			string ret = this.phone;
			return ret;
		}

		public string GetFax() {
			string ret = this.fax;
			return ret;
		}

		public string GetEmail() {
			string ret = this.email;
			return ret;
		}

		public string GetContact() {
			string ret = this.contact;
			return ret;
		}

		public string GetAddress() {
			string ret = this.address;
			return ret;
		}

		public string GetCity() {
			string ret = this.city;
			return ret;
		}

		public string GetState() {
			string ret = this.state;
			return ret;
		}

		public string GetZip() {
			string ret = this.zip;
			return ret;
		}

		public string GetCountry() {
			string ret = this.country;
			return ret;
		}

		public int GetPaidStatus() {
			int ret = this.paidStatus;
			return ret;
		}

		public string GetAlias() {
			string ret = this.alias;
			return ret;
		}

		public int GetItemType() {
			int ret = this.itemType;
			return ret;
		}

		public string GetId() {
			string ret = this.id;
			return ret;
		}

		public string GetTimeStamp() {
			string ret = this.timeStamp;
			return ret;
		}

		public int GetAccountType() {
			int ret = this.accountType;
			return ret;
		}

		public string GetToken() {
			string ret = this.token;
			return ret;
		}

		public string GetExternalId() {
			string ret = this.externalId;
			return ret;
		}

		private string FormatDate(string value) {
			// A new DateField is built per call, so no formatting state carries over between
			// setters.
			DateField field = new DateField();
			field.SetValue(value);
			string ret = field.GetText();
			return ret;
		}

		private string FormatAmount(string value) {
			// A new CurrencyField per call; the result is what IsOwnerAvailable returns after
			// SetDollarAmount.
			CurrencyField field = new CurrencyField();
			field.SetDollarAmount(value);
			string ret = field.IsOwnerAvailable();
			return ret;
		}

		/// <summary>
		/// Maps codes 1 to 16 to names; for example, 3 gives "Bank" and 16 gives "NonPosting". The
		/// value 0, set by Reset, falls to the default and gives "". Case order does not matter
		/// because every case is a distinct constant.
		/// </summary>
		public string GetAccountTypeName() {
			string ret;
			switch(this.GetAccountType()) {
				case 1:
				ret = "AccountsPayable";
				break;
				case 2:
				ret = "AccountsReceivable";
				break;
				case 3:
				ret = "Bank";
				break;
				case 4:
				ret = "CostOfGoodsSold";
				break;
				case 5:
				ret = "CreditCard";
				break;
				case 6:
				ret = "Equity";
				break;
				case 7:
				ret = "Expense";
				break;
				case 8:
				ret = "FixedAsset";
				break;
				case 9:
				ret = "Income";
				break;
				case 10:
				ret = "LongTermLiability";
				break;
				case 16:
				ret = "NonPosting";
				break;
				case 11:
				ret = "OtherAsset";
				break;
				case 12:
				ret = "OtherCurrentAsset";
				break;
				case 13:
				ret = "OtherCurrentLiability";
				break;
				case 14:
				ret = "OtherExpense";
				break;
				case 15:
				ret = "OtherIncome";
				break;
				default:
				ret = "";
				break;
			}

			return ret;
		}
	}
}
