/*
 * Models a sales order as a transaction on top of SalesTransactionBase. ClearFields creates the
 * order-specific fields, sets their version bounds, and places them together with inherited ones
 * in a 41-slot table. The constructor calls ClearFields and then requests QBXML version 3.0;
 * SetQbxmlVersion refuses any version that fails the 2.1 check. Public accessors forward to single
 * fields. ReadProperty serves indexed line-item properties by casting entries of Lines to
 * SalesOrderLine and hands every other name to the base class.
 */
namespace QuickBooksConnector {
internal sealed class SalesOrder : SalesTransactionBase{

	internal CurrencyField AmountInHomeCurrency;
	internal TriStateField ManuallyClosed;
	internal BoolField FullyInvoiced;
	internal TextField PoNumber;
	internal ReferenceField Terms;
	internal CurrencyField Amount;
	internal TxnIdCollection Lines;

	internal override string EntityName() {
		string ret = "SalesOrder";
		return ret;
	}

	internal override int GetItemIndex() {
		int ret = -1;
		return ret;
	}

	/// <summary>
	/// 35 is the slot that ClearFields gives Lines in the field table.
	/// </summary>
	internal override int GetGroupIndex() {
		int ret = 35;
		return ret;
	}

	protected internal override  void ClearFields() {
		base.ClearFields();
		// The new 41-entry array replaces any earlier table. Indices 0 to 40 below are each
		// assigned exactly once, so slot numbers, not assignment order, fix each field's position.
		this.fields = new FieldBase[41];
		fieldCount =41;
		// Customer, EntityRef, IsToBeEmailed, IsTaxIncluded, Other and ExchangeRate are inherited
		// members given new instances here, so the table holds these instances.
		Customer=new ReferenceField(this,"","Customer","CustomerRef",0,1,2);
		ManuallyClosed=new TriStateField(this,0,"IsManuallyClosed","IsManuallyClosed",1,1,2);
		FullyInvoiced=new BoolField(this,false,"IsFullyInvoiced","IsFullyInvoiced",2,2,0);
		PoNumber=new TextField(this,"","PONumber","PONumber",1,1,2);
		Terms=new ReferenceField(this,"","Terms","TermsRef",1,1,2);
		Amount=new CurrencyField(this,"","Amount","TotalAmount",2,2,0);
		LineParser=new MessageList(this,"LinkedTxn","","LinkedTxn","",2,2,0);
		this.Lines=new TxnIdCollection(this,"SalesOrderLine","SalesOrderLineGroup","SalesOrderLineRet","SalesOrderLineGroupRet",0,0,2);
		EntityRef=new ReferenceField(this,"","Template","TemplateRef",1,1,2);
		IsToBeEmailed=new BoolField(this,false,"IsToBeEmailed","IsToBeEmailed",1,1,2);
		IsTaxIncluded=new BoolField(this,false,"IsTaxIncluded","IsTaxIncluded",1,1,2);
		Other=new TextField(this,"","Other","Other",1,1,2);
		ExchangeRate=new DecimalField(this,"","ExchangeRate","ExchangeRate",1,1,2);
		AmountInHomeCurrency=new CurrencyField(this,"","TotalAmountInHomeCurrency","TotalAmountInHomeCurrency",2,2,0);
		// Version bounds are applied after the fields are created and before they are placed in
		// the table.
		IsToBeEmailed.SetMinVersion("6.0");
		IsTaxIncluded.SetMinVersion("6.0");
		Other.SetMinVersion("6.0");
		ExchangeRate.SetMinVersion("8.0");
		EntityRef.SetMinVersion("3.0");
		AmountInHomeCurrency.SetMinVersion("8.0");
		// ExchangeRateNote is not recreated here; the maximum version is applied to the inherited
		// instance.
		ExchangeRateNote.SetMaxVersion("CA3.0");
		this.fields[25]=ManuallyClosed;
		this.fields[26]=FullyInvoiced;
		this.fields[23]=Amount;
		this.fields[0]=TxnId;
		this.fields[1]=TimeCreated;
		this.fields[2]=TimeModified;
		this.fields[3]=EditSequence;
		this.fields[4]=TxnNumber;
		this.fields[5]=Customer;
		this.fields[9]=RefNumber;
		this.fields[8]=TransactionDate;
		this.fields[17]=ShipDate;
		this.fields[14]=DueDate;
		this.fields[35]=Lines;
		this.fields[11]=ShipAddress;
		this.fields[10]=BillAddress;
		this.fields[18]=ShipMethod;
		this.fields[19]=Subtotal;
		this.fields[20]=TaxItem;
		this.fields[22]=SalesTaxTotal;
		this.fields[27]=Memo;
		this.fields[28]=CustomerMessage;
		this.fields[29]=IsToBePrinted;
		this.fields[15]=SalesRep;
		this.fields[12]=PoNumber;
		this.fields[13]=Terms;
		this.fields[32]=CustomerSalesTax;
		this.fields[21]=SalesTaxPercentage;
		this.fields[16]=Fob;
		this.fields[6]=ClassReference;
		this.fields[36]=LineParser;
		this.fields[37]=PrimaryAmount;
		this.fields[38]=SecondaryAmount;
		this.fields[39]=ExchangeRateNote;
		this.fields[7]=EntityRef;
		this.fields[30]=IsToBeEmailed;
		this.fields[31]=IsTaxIncluded;
		this.fields[33]=Other;
		this.fields[34]=ExchangeRate;
		this.fields[40]=AmountInHomeCurrency;
		this.fields[24]=CurrencyReference;
	}

	public SalesOrder(object inQbXml, object inLogicalForm):base(inLogicalForm){
		// Listener is set only when inQbXml is an aQu. Any other object, including null, leaves it
		// untouched.
		bool isOtherType = !(inQbXml is aQu);
		if(!isOtherType) {
			Listener=(aQu)inQbXml;
		}

		ClearFields();
		// A QbException from requesting 3.0 is swallowed, so construction completes even if the
		// version is refused.
		try {
			SetQbxmlVersion("3.0");
		}
		catch (QbException) {
		}
	}

	protected internal override void ThrowUpdateUnsupported() {
		// Throws 752 whenever IsVersionNewerThan("3.0") returns false; the cast relies on this
		// object being a QbConnection.
		bool isSupported = ((QbConnection)this).IsVersionNewerThan("3.0");
		if (!isSupported) {
			throw new QbErrorException(752, "QBXMLVersion must be 3.0 or higher to modify Sales Orders.");
		}

	}

	public override void SetQbxmlVersion(string v) {
		// The check runs before base.SetQbxmlVersion, so a version failing IsFirstVersionNewer(v,
		// "2.1") never reaches the base. The constructor's "3.0" passes this check.
		bool isSupported = QbConnection.IsFirstVersionNewer(v,"2.1");
		if(!isSupported) {
			throw new QbErrorException(752, "The SalesOrder component requires that QBXMLVersion be 2.1 or higher.");
		}

		base.SetQbxmlVersion(v);
	}


	public void SetPoNumber(string inRefund) {
		this.PoNumber.AssignText(inRefund);
	}

	/// <summary>
	/// This method and BuildGetQuery both write the Terms reference, through SetMaxVersion and
	/// SetFullName respectively. ModRequestStart and ExportXml read Terms back through GetListId
	/// and GetMaxLength.
	/// </summary>
	public void SetTaxItemId(string inMaster) {
		this.Terms.SetMaxVersion(inMaster);
	}

	public void BuildGetQuery(string inInner) {
		this.Terms.SetFullName(inInner);
	}

	public void SetManuallyClosed(int inFlags) {
		// ModRequestEnd reads this same tri-state back through GetState2.
		this.ManuallyClosed.SetState2(inFlags);
	}

	public  void SetOther(string inClone) {
		this.Other.AssignText(inClone);
	}

	public string BuildRequest() {
		string ret = this.PoNumber.GetText();
		return ret;
	}

	public string ModRequestStart() {
		string ret = this.Terms.GetListId();
		return ret;
	}

	public string ExportXml() {
		string ret = this.Terms.GetMaxLength();
		return ret;
	}

	public string GetAmount() {
		string ret = this.Amount.IsOwnerAvailable();
		return ret;
	}

	public bool IsExporting() {
		bool ret = this.FullyInvoiced.GetMaxLength();
		return ret;
	}

	public int ModRequestEnd() {
		int ret = this.ManuallyClosed.GetState2();
		return ret;
	}

	public override ObjectList GetItemLines() {
		ObjectList ret = this.Lines.GetChildren();
		return ret;
	}

	public ObjectList GetRootElementName() {
		ObjectList ret = this.LineParser.GetChildren();
		return ret;
	}

	public string GetPort() {
		string ret = this.Other.GetText();
		return ret;
	}

	/// <summary>
	/// Each branch tests the name with adp.Q and takes the line index from adp.pv(). It returns the
	/// line's value when adp.pL() is true; otherwise it writes adp.pC() into the line and returns
	/// "". The first matching name wins, and unmatched names go to base.ReadProperty.
	/// </summary>
	protected internal override string ReadProperty(QbxmlMessage adp) {
		if(adp.Q("LineItems.InventorySiteId")) {
			int index = adp.pv();
			if(adp.pL()) {
				return ((SalesOrderLine)this.Lines.GetChildren().n(index)).GetInventorySiteId();
			}

			((SalesOrderLine)this.Lines.GetChildren().n(index)).SetInventorySiteById(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.InventorySiteName")) {
			int index=adp.pv();
			if(adp.pL()) {
				return ((SalesOrderLine)this.Lines.GetChildren().n(index)).IsOwnerAvailable();
			}

			((SalesOrderLine)this.Lines.GetChildren().n(index)).SetAlias(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.SerialNumber")) {
			int index=adp.pv();
			if(adp.pL()) {
				return ((SalesOrderLine)this.Lines.GetChildren().n(index)).GetSerialNumber();
			}

			((SalesOrderLine)this.Lines.GetChildren().n(index)).SetSerialNumber(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.LotNumber")) {
			int index=adp.pv();
			if(adp.pL()) {
				return ((SalesOrderLine)this.Lines.GetChildren().n(index)).GetLotNumber();
			}

			((SalesOrderLine)this.Lines.GetChildren().n(index)).SetLotNumber(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.OverrideUOMSetName")) {
			int index=adp.pv();
			if(adp.pL()) {
				// Reads and writes use different line members here: GetOverrideItemAccountName to
				// read and SetDependsOn to write.
				return ((SalesOrderLine)this.Lines.GetChildren().n(index)).GetOverrideItemAccountName();
			}

			((SalesOrderLine)this.Lines.GetChildren().n(index)).SetDependsOn(adp.pC());
			return "";
		}

		if(adp.Q("LineItems.OverrideUOMSetId")) {
			int index=adp.pv();
			if(adp.pL()) {
				// The cast to ServiceLineItem binds GetFlags to ServiceLineItem's member, not to
				// SalesOrderLine.GetFlags, which is declared without override and returns the
				// invoiced amount. The write goes through SetClassById.
				return ((ServiceLineItem)((SalesOrderLine)this.Lines.GetChildren().n(index))).GetFlags();
			}

			((SalesOrderLine)this.Lines.GetChildren().n(index)).SetClassById(adp.pC());
			return "";
		}

		return base.ReadProperty(adp);
	}
}

}
