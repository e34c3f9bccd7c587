/*
 * Models a sales receipt as a transaction on top of SalesTransactionBase. ClearFields creates the
 * receipt-specific fields, including credit card info and a SalesReceiptLineList of lines, and
 * places them with inherited ones in a 40-slot table. The constructor attaches a listener when
 * given an aQw, then calls ClearFields without setting a QBXML version. ReadProperty handles
 * credit card info as a whole, its input and result children by path, and indexed line properties,
 * passing other names to the base class. Modifying requires IsVersionNewerThan("5.0") to hold.
 */
using System;

namespace QuickBooksConnector {
internal sealed class SalesReceipt : SalesTransactionBase{

	internal CurrencyField TotalAmount;
	internal ReferenceField DepositToAccount;
	internal TextField CheckNumber;
	internal ReferenceField PaymentMethod;
	internal BoolField IsPending;
	internal CreditCardTxnInfo CreditCardInfo;
	internal SalesReceiptLineList Lines;
	internal static char[] Separators;

	internal override string EntityName() {
		string ret = "SalesReceipt";
		return ret;
	}

	internal override int GetGroupIndex() {
		// 36 is the slot that ClearFields gives Lines in the field table.
		int ret = 36;
		return ret;
	}

	internal override int GetItemIndex() {
		int ret = -1;
		return ret;
	}

	protected internal override  void ClearFields() {
		base.ClearFields();
		// The new 40-entry array replaces any earlier table, and indices 0 to 39 are each assigned
		// once below.
		this.fields = new FieldBase[40];
		fieldCount =40;
		this.Customer=new ReferenceField(this,"","Customer","CustomerRef",1,1,2);
		TotalAmount=new CurrencyField(this,"","TotalAmount","TotalAmount",2,2,0);
		DepositToAccount=new ReferenceField(this,"","DepositToAccount","DepositToAccountRef",1,1,2);
		CheckNumber=new TextField(this,"","CheckNumber","CheckNumber",1,1,2,25);
		PaymentMethod=new ReferenceField(this,"","PaymentMethod","PaymentMethodRef",1,1,2);
		IsPending=new BoolField(this,false,"IsPending","IsPending",1,1,2);
		Lines=new SalesReceiptLineList(this,"SalesReceiptLine","SalesReceiptLineGroup","SalesReceiptLineRet","SalesReceiptLineGroupRet",0,0,2);
		CreditCardInfo=new CreditCardTxnInfo(this,"CreditCardTxnInfo","CreditCardTxnInfo",1,2,2);
		EntityRef=new ReferenceField(this,"","Template","TemplateRef",1,1,2);
		// Right after creation, CreditCardInfo gets a minimum version of 4.1, is marked as set,
		// and is given exclude mode "EXCLUDE".
		CreditCardInfo.SetMinVersion("4.1");
		CreditCardInfo.MarkAsSet();
		CreditCardInfo.SetExcludeMode("EXCLUDE");
		EntityRef.SetMinVersion("3.0");
		this.fields[0]=TxnId;
		this.fields[1]=TimeCreated;
		this.fields[2]=TimeModified;
		this.fields[3]=EditSequence;
		this.fields[4]=TxnNumber;
		this.fields[5]=Customer;
		this.fields[32]=DepositToAccount;
		this.fields[9]=RefNumber;
		this.fields[8]=TransactionDate;
		this.fields[17]=ShipDate;
		this.fields[15]=DueDate;
		this.fields[36]=Lines;
		this.fields[11]=ShipAddress;
		this.fields[10]=BillAddress;
		this.fields[18]=ShipMethod;
		this.fields[20]=Subtotal;
		this.fields[21]=TaxItem;
		this.fields[23]=SalesTaxTotal;
		this.fields[24]=TotalAmount;
		this.fields[25]=CurrencyReference;
		this.fields[26]=Memo;
		this.fields[27]=CustomerMessage;
		this.fields[28]=IsToBePrinted;
		this.fields[16]=SalesRep;
		this.fields[12]=IsPending;
		this.fields[13]=CheckNumber;
		this.fields[14]=PaymentMethod;
		this.fields[31]=CustomerSalesTax;
		this.fields[22]=SalesTaxPercentage;
		this.fields[19]=Fob;
		this.fields[6]=ClassReference;
		this.fields[33]=CreditCardInfo;
		this.fields[37]=PrimaryAmount;
		this.fields[38]=SecondaryAmount;
		this.fields[39]=ExchangeRateNote;
		this.fields[7]=EntityRef;
		this.fields[35]=ExchangeRate;
		this.fields[34]=Other;
		this.fields[29]=IsToBeEmailed;
		this.fields[30]=IsTaxIncluded;
	}


	public SalesReceipt(object inQbXml, object inLogicalForm):base(inLogicalForm){
		// Listener is set only when inQbXml is an aQw; null or any other type leaves it as is.
		bool isOtherType = !(inQbXml is aQw);
		if(!isOtherType) {
			Listener=(aQw)inQbXml;
		}

		ClearFields();
	}

	public string GetTotalAmount() {
		string ret = this.TotalAmount.IsOwnerAvailable();
		return ret;
	}

	public string AddRequestEnd() {
		// AddRequestEnd and GetLocalAuth read DepositToAccount, which SetTotalAmount and
		// GetRequest write. SetTotalAmount therefore changes DepositToAccount, not TotalAmount.
		string ret = this.DepositToAccount.GetMaxLength();
		return ret;
	}

	public string GetLocalAuth() {
		string ret = this.DepositToAccount.GetListId();
		return ret;
	}

	public string GetTxnDate() {
		// Returns the CheckNumber text, which SetShipMethodId writes.
		string ret = this.CheckNumber.GetText();
		return ret;
	}

	public string GetShipMethodName() {
		// GetShipMethodName and GetPaymentMethodRef both read PaymentMethod, which
		// SetPaymentMethod and StripEnvelope write through SetFullName and SetMaxVersion.
		string ret = this.PaymentMethod.GetMaxLength();
		return ret;
	}

	public string GetPaymentMethodRef() {
		string ret = this.PaymentMethod.GetListId();
		return ret;
	}

	public bool IsExtendedRegion() {
		bool ret = this.IsPending.GetMaxLength();
		return ret;
	}

	public string GetResponseXml() {
		string ret = this.CreditCardInfo.GetXmlOrEmpty();
		return ret;
	}

	public override ObjectList GetItemLines() {
		ObjectList ret = this.Lines.GetChildren();
		return ret;
	}


	public void SetTotalAmount(string quickbase) {
		this.DepositToAccount.SetFullName(quickbase);
	}

	public void GetRequest(string master) {
		this.DepositToAccount.SetMaxVersion(master);
	}

	public void SetShipMethodId(string midp) {
		this.CheckNumber.AssignText(midp);
	}

	public void SetPaymentMethod(string media) {
		this.PaymentMethod.SetFullName(media);
	}

	public void StripEnvelope(string session) {
		this.PaymentMethod.SetMaxVersion(session);
	}

	public void SetIsPending(bool sasp) {
		this.IsPending.SetValue(sasp);
	}

	public void SetCreditCardInfo(string ccTxnInfo) {
		this.CreditCardInfo.SetElementName(ccTxnInfo);
	}


	protected internal override string ReadProperty(QbxmlMessage adp) {
		// The whole-aggregate names are checked first, so CreditCardTxnInfo or CCAggregate is read
		// through GetResponseXml or replaced through SetElementName before any child path is
		// considered.
		if(adp.Q("CreditCardTxnInfo") || adp.Q("CCAggregate")) {
			if(adp.pL()) {
				return GetResponseXml();
			}

			SetCreditCardInfo(adp.pC());
			return "";
		}

		if(adp.pH().StartsWith("CreditCardTxnInfo/CreditCardTxnInputInfo/")) {
			if(adp.pL()) {
				// 41 is the length of "CreditCardTxnInfo/CreditCardTxnInputInfo/", the prefix
				// tested just above, and is passed with the path to StringUtil.Nl for both the
				// read and the write.
				return this.CreditCardInfo.GetChildXml(StringUtil.Nl(adp.pH(),41));
			}

			this.CreditCardInfo.SetChildValue(StringUtil.Nl(adp.pH(),41),adp.pC());
			return "";
		}

		if(adp.pH().StartsWith("CreditCardTxnInfo/CreditCardTxnResultInfo/")) {
			if(adp.pL()) {
				// 42 is likewise the length of "CreditCardTxnInfo/CreditCardTxnResultInfo/".
				return this.CreditCardInfo.GetChildXml(StringUtil.Nl(adp.pH(),42));
			}

			this.CreditCardInfo.SetChildValue(StringUtil.Nl(adp.pH(),42),adp.pC());
			return "";
		}

		// Line branches follow the same pattern as in SalesOrder. Each takes its index from
		// adp.pv(), returns the line value when adp.pL() is true, and otherwise writes adp.pC()
		// and returns "".
		if(adp.Q("LineItems.InventorySiteId")) {
			int index = adp.pv();
			if(adp.pL()) {
				return ((SalesReceiptLine)Lines.GetChildren().n(index)).GetInventorySiteId();
			}

			((SalesReceiptLine)Lines.GetChildren().n(index)).SetInventorySiteById(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.InventorySiteName")) {
			int index=adp.pv();
			if(adp.pL()) {
				return ((SalesReceiptLine)Lines.GetChildren().n(index)).IsOwnerAvailable();
			}

			((SalesReceiptLine)Lines.GetChildren().n(index)).SetAlias(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.SerialNumber")) {
			int index=adp.pv();
			if(adp.pL()) {
				return ((SalesReceiptLine)Lines.GetChildren().n(index)).GetSerialNumber();
			}

			((SalesReceiptLine)Lines.GetChildren().n(index)).SetSerialNumber(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.LotNumber")) {
			int index=adp.pv();
			if(adp.pL()) {
				return ((SalesReceiptLine)Lines.GetChildren().n(index)).GetLotNumber();
			}

			((SalesReceiptLine)Lines.GetChildren().n(index)).SetLotNumber(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.OverrideUOMSetName")) {
			int index=adp.pv();
			if(adp.pL()) {
				return ((SalesReceiptLine)Lines.GetChildren().n(index)).GetOverrideItemAccountName();
			}

			((SalesReceiptLine)Lines.GetChildren().n(index)).SetDependsOn(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.OverrideUOMSetId")) {
			int index=adp.pv();
			if(adp.pL()) {
				// SalesReceiptLine declares no GetFlags of its own, so this calls the inherited
				// member.
				return ((SalesReceiptLine)Lines.GetChildren().n(index)).GetFlags();
			}

			((SalesReceiptLine)Lines.GetChildren().n(index)).SetClassById(adp.pC());
			return "";
		}

		return base.ReadProperty(adp);
	}

	protected internal override void ThrowUpdateUnsupported() {
		// Throws 752 unless IsVersionNewerThan("5.0") is true; SalesOrder makes the same check
		// against "3.0".
		bool isSupported = ((QbConnection)this).IsVersionNewerThan("5.0");
		if (!isSupported) {
			throw new QbErrorException(752, "QBXMLVersion must be 5.0 or higher to modify Sales Receipts.");
		}
	}
}
}
