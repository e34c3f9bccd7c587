/*
 * Models a receive-payment transaction. ClearFields builds twenty typed fields with their request
 * element names and places them in base.fields by slot. The public getters and setters forward to
 * those fields. AutoApplyValue starts at 2 and accepts only 0 to 3; AutoApplyOption, in slot 18,
 * reads it through its owner reference when XML is built. ReadProperty adds credit-card and
 * home-currency properties on top of the base ones. OnParsed reads applied-to transactions before
 * the base step, and the update check fails with error 752 unless base.IsVersionNewerThan("6.0")
 * is true.
 */
using evdefen.api;
using System;

namespace QuickBooksConnector {
    internal sealed class ReceivePaymentRequest: TxnQueryRequest {
        internal TextField TransactionId;
        internal IntField TransactionNumber;
        internal TextField TimeCreated;
        internal TextField TimeModified;
        internal TextField EditSequence;
        internal ReferenceField Customer;
        internal ReferenceField ArAccount;
        internal DateField TransactionDate;
        internal TextField RefNumber;
        internal CurrencyField Amount;
        internal ReferenceField PaymentMethod;
        internal TextField Memo;
        internal ReferenceField DepositToAccount;
        internal CurrencyField UnusedPayment;
        internal CurrencyField UnusedCredits;
        internal AutoApplyOption AutoApplyHandler;
        internal TextListItem AppliedToTxn;
        internal CreditCardTxnInfo CreditCardTxnInfo;
        internal ReferenceField Currency;
        /// <summary>
        /// Read by AutoApplyOption.BuildXml: 1 and 2 become IsAutoApply 0 and 1, 3 checks
        /// AppliedToTxn, and 0 fails the build.
        /// </summary>
        internal int AutoApplyValue;
        internal override String EntityName()
        {
            String v = "ReceivePayment";
            return v;
        }
        internal override int GetItemIndex()
        {
            int v = - 1;
            return v;
        }
        internal override int GetGroupIndex()
        {
            int v = - 1;
            return v;
        }
        /// <summary>
        /// Slot order differs from creation order, because each field's position comes from the
        /// array index and not from the order of the new calls. The twenty assignments below fill
        /// slots 0 to 19 exactly once each.
        /// </summary>
        protected internal override void ClearFields()
        {
            base.fields = new FieldBase[20];
            this.fieldCount = 20;
            this.TransactionId = new TextField(this,"","Id",
                "TxnID",2,0,0);
            this.TransactionNumber = new IntField(this,0,"TransactionNumber",
                "TxnNumber",2,2,0);
            this.RefNumber = new TextField(this,"","RefNumber",
                "RefNumber",1,1,2,20);
            this.TransactionDate = new DateField(this,"","TransactionDate",
                "TxnDate",1,1,2);
            this.TimeCreated = new TextField(this,"","TimeCreated",
                "TimeCreated",2,2,0);
            this.TimeModified = new TextField(this,"","TimeModified",
                "TimeModified",2,2,0);
            this.EditSequence = new TextField(this,"","EditSequence",
                "EditSequence",2,0,0,16);
            this.Customer = new ReferenceField(this,"","Customer",
                "CustomerRef",0,1,2);
            this.ArAccount = new ReferenceField(this,"","ARAccount",
                "ARAccountRef",1,1,2);
            this.PaymentMethod = new ReferenceField(this,"","PaymentMethod",
                "PaymentMethodRef",1,1,2);
            this.Memo = new TextField(this,"","Memo",
                "Memo",1,1,2,4095);
            this.DepositToAccount = new ReferenceField(this,"","DepositToAccount",
                "DepositToAccountRef",1,1,2);
            this.Amount = new CurrencyField(this,"","Amount",
                "TotalAmount",1,1,2);
            this.UnusedPayment = new CurrencyField(this,"","UnusedPayment",
                "UnusedPayment",2,2,0);
            this.UnusedCredits = new CurrencyField(this,"","UnusedCredits",
                "UnusedCredits",2,2,0);
            this.CreditCardTxnInfo = new CreditCardTxnInfo(this,"CreditCardTxnInfo",
                "CreditCardTxnInfo",1,2,2);
            this.AppliedToTxn = new TextListItem(this,"AppliedToTxn","","AppliedToTxnRet","",1,
                1,2);
            this.Currency = new ReferenceField(this,"","Currency",
                "CurrencyRef",2,2,0);
            // ExchangeRate is assigned through this but not declared here, so it is inherited. It
            // fills slot 11.
            this.ExchangeRate = new DecimalField(this,"","ExchangeRate",
                "ExchangeRate",1,1,2);
            this.CreditCardTxnInfo.SetMinVersion("4.1");
            this.CreditCardTxnInfo.MarkAsSet();
            this.CreditCardTxnInfo.SetExcludeMode("EXCLUDE");
            // The handler stores this request as its owner, so it sees AutoApplyValue and
            // AppliedToTxn as they are at build time, not as they are now.
            this.AutoApplyHandler = new AutoApplyOption(this);
            this.Currency.SetMinVersion("8.0");
            this.Currency.MarkAsSet();
            this.ExchangeRate.SetMinVersion("8.0");
            // Left at 2, the built XML holds IsAutoApply 1 even if SetAutoApply is never called.
            // Each ClearFields call restores this default.
            this.AutoApplyValue = 2;
            base.fields[0] = this.TransactionId;
            base.fields[1] = this.TimeCreated;
            base.fields[2] = this.TimeModified;
            base.fields[3] = this.EditSequence;
            base.fields[4] = this.TransactionNumber;
            base.fields[8] = this.RefNumber;
            base.fields[7] = this.TransactionDate;
            base.fields[9] = this.Amount;
            base.fields[10] = this.Currency;
            base.fields[15] = this.UnusedPayment;
            base.fields[16] = this.UnusedCredits;
            base.fields[14] = this.DepositToAccount;
            base.fields[6] = this.ArAccount;
            base.fields[12] = this.PaymentMethod;
            base.fields[5] = this.Customer;
            base.fields[11] = this.ExchangeRate;
            base.fields[13] = this.Memo;
            base.fields[18] = this.AutoApplyHandler;
            base.fields[19] = this.AppliedToTxn;
            base.fields[17] = this.CreditCardTxnInfo;
        }
        /// <summary>
        /// v becomes the listener only when it is an aQv. Every accessor depends on the fields that
        /// ClearFields creates here.
        /// </summary>
        public ReceivePaymentRequest(Object v,Object ad)
            : base(ad)
        {
            if (v is aQv) {
                this.Listener = (aQv)v;
            }
            this.ClearFields();
        }
        /// <summary>
        /// Returns the current AutoApplyValue, which BuildRequestBody checks.
        /// </summary>
        public int ExportXml()
        {
            int v = this.AutoApplyValue;
            return v;
        }
        /// <summary>
        /// Any value outside 0 to 3 throws error 104 and leaves the stored value unchanged.
        /// </summary>
        public void SetAutoApply(int v)
        {
            int ad = v;
            switch (ad) {
                case 0:
                case 1:
                case 2:
                case 3:
                    this.AutoApplyValue = v;
                    break;
                default:
                    throw new QbErrorException(104,
                        "Bad value for enumerated field AutoApply.");
            }
        }
        public string GetTransactionId()
        {
            String v = this.TransactionId.GetText();
            return v;
        }
        public string GetRefNumber()
        {
            String v = this.RefNumber.GetText();
            return v;
        }
        /// <summary>
        /// Returns the transaction date text.
        /// </summary>
        public string GetRequestXml2()
        {
            String v = this.TransactionDate.GetText();
            return v;
        }
        /// <summary>
        /// Reads Customer through GetMaxLength, and IsExporting reads it through GetListId.
        /// </summary>
        public string GetCustomerName()
        {
            String v = this.Customer.GetMaxLength();
            return v;
        }
        public string IsExporting()
        {
            String v = this.Customer.GetListId();
            return v;
        }
        /// <summary>
        /// ExportWebRequest and BuildRequest read the AR account the same two ways as the customer
        /// getters above.
        /// </summary>
        public string ExportWebRequest()
        {
            String v = this.ArAccount.GetMaxLength();
            return v;
        }
        public string BuildRequest()
        {
            String v = this.ArAccount.GetListId();
            return v;
        }
        public string GetResponseXml()
        {
            String v = this.Memo.GetText();
            return v;
        }
        /// <summary>
        /// Returns the total amount through the currency field's IsOwnerAvailable.
        /// </summary>
        public string IsSslEnabled()
        {
            String v = this.Amount.IsOwnerAvailable();
            return v;
        }
        /// <summary>
        /// EnsureServiceStarted and GetPort read the deposit account, and GetLocalAuth and
        /// GetPaymentMethodId read the payment method, in the same two ways.
        /// </summary>
        public string EnsureServiceStarted()
        {
            String v = this.DepositToAccount.GetMaxLength();
            return v;
        }
        public string GetPort()
        {
            String v = this.DepositToAccount.GetListId();
            return v;
        }
        public string GetLocalAuth()
        {
            String v = this.PaymentMethod.GetMaxLength();
            return v;
        }
        public string GetPaymentMethodId()
        {
            String v = this.PaymentMethod.GetListId();
            return v;
        }
        public string GetUnusedPayment()
        {
            String v = this.UnusedPayment.IsOwnerAvailable();
            return v;
        }
        public string GetCreditCardTxnInfo()
        {
            String v = this.CreditCardTxnInfo.GetXmlOrEmpty();
            return v;
        }
        public ObjectList GetAppliedToTxns()
        {
            ObjectList v = this.AppliedToTxn.GetChildren();
            return v;
        }
        /// <summary>
        /// Sets the reference number text.
        /// </summary>
        public void GetCustomValue(String v)
        {
            this.RefNumber.SetText(v);
        }
        /// <summary>
        /// Sets the transaction date text.
        /// </summary>
        public void FindFieldIndex(String v)
        {
            this.TransactionDate.SetText(v);
        }
        /// <summary>
        /// IsVersionAtMost and GetRequest set the customer through SetFullName and SetMaxVersion.
        /// LoadResponse and SetArAccountId do the same for the AR account.
        /// </summary>
        public void IsVersionAtMost(String v)
        {
            this.Customer.SetFullName(v);
        }
        public void GetRequest(String v)
        {
            this.Customer.SetMaxVersion(v);
        }
        public void LoadResponse(String v)
        {
            this.ArAccount.SetFullName(v);
        }
        public void SetArAccountId(String v)
        {
            this.ArAccount.SetMaxVersion(v);
        }
        /// <summary>
        /// Assigns the memo text.
        /// </summary>
        public void BuildGetQuery(String v)
        {
            this.Memo.AssignText(v);
        }
        /// <summary>
        /// Sets the total amount with SetDollarAmount.
        /// </summary>
        public void StripEnvelope(String v)
        {
            this.Amount.SetDollarAmount(v);
        }
        /// <summary>
        /// This public setter for the deposit account's full name has the same name as the base
        /// version check. ThrowUpdateUnsupported therefore calls base.IsVersionNewerThan explicitly
        /// to reach the check rather than this setter.
        /// </summary>
        public void IsVersionNewerThan(String v)
        {
            this.DepositToAccount.SetFullName(v);
        }
        public void SetDepositAccountId(String v)
        {
            this.DepositToAccount.SetMaxVersion(v);
        }
        /// <summary>
        /// Sets the payment method's full name.
        /// </summary>
        public void Ignore(String v)
        {
            this.PaymentMethod.SetFullName(v);
        }
        public void SetPaymentMethodId(String v)
        {
            this.PaymentMethod.SetMaxVersion(v);
        }
        /// <summary>
        /// ReadProperty calls this when CreditCardTxnInfo or CCAggregate is written.
        /// </summary>
        public void SetCreditCardTxnInfo(String v)
        {
            this.CreditCardTxnInfo.SetElementName(v);
        }
        /// <summary>
        /// pL() decides the direction: false writes pC() into a field and true reads back into ag.
        /// The numbers 41 and 42 passed with the sub-element paths are the lengths of
        /// "CreditCardTxnInfo/CreditCardTxnInputInfo/" and
        /// "CreditCardTxnInfo/CreditCardTxnResultInfo/".
        /// </summary>
        protected internal override String ReadProperty(QbxmlMessage v)
        {
            int ad;
            String ag = "";
            if (v.Q("CreditCardTxnInfo") || v.Q("CCAggregate")) {
                if (!v.pL()) {
                    this.SetCreditCardTxnInfo(v.pC());
                }
                else {
                    ag = this.GetCreditCardTxnInfo();
                }
            }
            else if (v.pH().StartsWith("CreditCardTxnInfo/CreditCardTxnInputInfo/")){
                if (!v.pL()) {
                    this.CreditCardTxnInfo.SetChildValue(StringUtil.Nl(v.pH(),41),v.pC());
                }
                else {
                    ag = this.CreditCardTxnInfo.GetChildXml(StringUtil.Nl(v.pH(),41));
                }
            }
            else if (v.pH().StartsWith("CreditCardTxnInfo/CreditCardTxnResultInfo/")) {
                if (!v.pL()) {
                    this.CreditCardTxnInfo.SetChildValue(StringUtil.Nl(v.pH(),42),v.pC());
                }
                else {
                    ag = this.CreditCardTxnInfo.GetChildXml(StringUtil.Nl(v.pH(),42));
                }
            }
            else if (v.Q("TotalAmountInHomeCurrency") && v.pL()){
                ad = this.responseNames.IndexOf(v.pH());
                if (ad != - 1) {
                    ag = (string)this.responseValues.h(ad);
                }
                else {
                    ag = "";
                }
            }
            else {
                ag = base.ReadProperty(v);
            }
            return ag;
        }
        /// <summary>
        /// AppliedToTxn reads its children from the reader before the base step runs.
        /// </summary>
        protected internal override void OnParsed(XmlResponseReader v)
        {
            this.AppliedToTxn.ReadChildren(v);
            base.OnParsed(v);
        }
        protected internal override void ThrowUpdateUnsupported()
        {
            bool v = base.IsVersionNewerThan("6.0");
            if (!v) {
                throw new QbErrorException(752,
                    "QBXMLVersion must be 6.0 or higher to modify Received Payments.");
            }
        }
        /// <summary>
        /// In mode 0, AutoApplyValue 0 with no applied-to transactions fails with error 201 before
        /// any XML is built. Other modes skip this check.
        /// </summary>
        protected internal override String BuildRequestBody(int v)
        {
            String ad;
            if (v == 0 && this.ExportXml() == 0 && this.GetAppliedToTxns().b() == 0) {
                throw new QbErrorException(201,
                    "You must specify either the AutoApply property, or individual transactions in the ApplyTo array properties.");
            }
            ad = base.BuildRequestBody(v);
            return ad;
        }
        
    }
}
