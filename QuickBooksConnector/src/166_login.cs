/*
 * Builds QBXML request text for QuickBooks list entities and sets out how record fields become XML
 * elements. QueryRequestBase wraps a list id or full name in an <Entity>QueryRq element, or opens
 * a ListDelRq, using the EntityName() a subclass supplies. AccountRecord supplies "Account" and
 * fills its ordered field table in ClearFields. GetXmlFor and CompositeField.BuildChildrenXml
 * decide per request mode, through ResolveMode and then ShouldEmit, whether a field is skipped,
 * required or written, asking the owning request processor about QBXML version and connection
 * state. CompositeField and its subclasses nest child fields, render them between tags chosen by
 * TargetMode, and parse XML strings back into their children.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Sql;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.ConstrainedExecution;
using System.Net.Security;
using Microsoft.Win32;
using System.Management;
using System.Xml;
using Microsoft.VisualBasic;
using System.Linq;
using System.Transactions;
using QuickBooksConnector;
namespace QuickBooksConnector {
    /// <summary>
    /// Shared query and delete framing for list entities; subclasses provide EntityName() and may
    /// override ResolveName, the FullName tag pair and ThrowUpdateUnsupported.
    /// </summary>
    internal abstract class QueryRequestBase : RequestProcessorBase {
        internal override string GetOpenTag() {
            string tag = "<" + EntityName() + "QueryRq><ListID>";
            return tag;
        }
        /// <summary>
        /// Example: for EntityName "Account", a version newer than 2.0 and no session ticket,
        /// GetOpenTag + id + GetCloseTag gives "&lt;AccountQueryRq&gt;&lt;ListID&gt;" + id +
        /// "&lt;/ListID&gt;" + GetPort() +
        /// "&lt;OwnerID&gt;0&lt;/OwnerID&gt;&lt;/AccountQueryRq&gt;".
        /// </summary>
        internal override string GetCloseTag() {
            string tag = "</ListID>";
            tag += this.GetPort();
            string result;
            // OwnerID 0 is added only when IsVersionNewerThan("2.0") is true and the connection
            // reports no session ticket; otherwise the element closes right after the port text.
            bool check = !IsVersionNewerThan("2.0") || ((QbConnection)this).HasSessionTicket();
            if (!check) {
                tag += "<OwnerID>0</OwnerID>";
            }
            tag = tag + "</" + EntityName() + "QueryRq>";
            result = tag;
            return result;
        }
        /// <summary>
        /// Full-name counterparts of GetOpenTag and GetCloseTag, used by GetByName and GetRequest;
        /// the closing half adds the port text and the same conditional OwnerID element.
        /// </summary>
        internal virtual string FullNameOpenXml() {
            string tag = "<" + EntityName() + "QueryRq><FullName>";
            return tag;
        }
        internal virtual string FullNameCloseXml() {
            string tag = "</FullName>";
            tag += this.GetPort();
            string result;
            bool check = !IsVersionNewerThan("2.0") || ((QbConnection)this).HasSessionTicket();
            if (!check) {
                tag += "<OwnerID>0</OwnerID>";
            }
            tag = tag + "</" + EntityName() + "QueryRq>";
            result = tag;
            return result;
        }
        /// <summary>
        /// Start and end of a ListDelRq that names this entity in ListDelType; these tags carry no
        /// ListID themselves.
        /// </summary>
        internal override string ListOpenTag() {
            string tag = "<ListDelRq><ListDelType>" + EntityName() + "</ListDelType>";
            return tag;
        }
        internal override string ListCloseTag() {
            string tag = "</ListDelRq>";
            return tag;
        }
        /// <summary>
        /// Hook applied to the escaped, trimmed name before it goes into the FullName element; here
        /// it returns the name unchanged.
        /// </summary>
        internal virtual string ResolveName(string name) {
            string result = name;
            return result;
        }
        public QueryRequestBase(object owner) : base(owner) {
        }
        /// <summary>
        /// Empty in this class, so updates pass unless a subclass throws here, as AccountRecord
        /// does.
        /// </summary>
        protected internal override void ThrowUpdateUnsupported() {
        }
        /// <summary>
        /// Sends a query by full name. The name is trimmed and XML-escaped, rejected with error 110
        /// if that leaves it empty, and passed through ResolveName. It is then placed between
        /// BuildRequest(3)'s output and the connection's closing tag and handed to ProcessRequest
        /// with the same code 3. A null name fails at Trim before the 110 check.
        /// </summary>
        public virtual void GetByName(string name) {
            // Trimming comes before the emptiness check, so a name of only spaces is rejected;
            // escaping comes before ResolveName, so overrides receive escaped text.
            name = XmlResponseReader.EscapeXml(name.Trim());
            string resolved, request;
            bool hasName = !name.Equals("");
            if (!hasName) {
                throw new QbErrorException(110, "A full name must be specified to GetByName.");
            }
            resolved = ResolveName(name);
            string[] parts = new string[5];
            // BuildRequest(3) supplies the request's opening text and GetRequestClosingTag its
            // end, with the FullName query element between them.
            parts[0] = BuildRequest(3);
            parts[1] = this.FullNameOpenXml();
            parts[2] = resolved;
            parts[3] = FullNameCloseXml();
            parts[4] = ((QbConnection)this).GetRequestClosingTag();
            request = string.Concat(parts);
            ProcessRequest(request, 3);
        }
        /// <summary>
        /// Builds the same text as GetByName but does not call ProcessRequest. With
        /// includeXmlProlog set, the full request is returned. Otherwise only the
        /// &lt;Entity&gt;QueryRq element with its FullName, port text and optional OwnerID is
        /// returned.
        /// </summary>
        public string GetRequest(string name) {
            name = XmlResponseReader.EscapeXml(name.Trim());
            string resolved, request;
            bool hasName = !name.Equals("");
            if (!hasName) {
                throw new QbErrorException(110, "A full name must be specified to GetByName.");
            }
            resolved = ResolveName(name);
            bool check = !includeXmlProlog;
            if (!check) {
                string[] parts = new string[5];
                parts[0] = BuildRequest(3);
                parts[1] = this.FullNameOpenXml();
                parts[2] = resolved;
                parts[3] = FullNameCloseXml();
                parts[4] = ((QbConnection)this).GetRequestClosingTag();
                request = string.Concat(parts);
            } else {
                request = this.FullNameOpenXml() + resolved + FullNameCloseXml();
            }
            return request;
        }
        /// <summary>
        /// Answers the "GetByName" property with the request text for the message's string, or an
        /// empty string when the message is null; every other property goes to the base class.
        /// </summary>
        protected internal override string ReadProperty(QbxmlMessage message) {
            string result;
            bool check = !message.IsProperty("GetByName");
            if (!check) {
                check = !message.IsNull();
                if (!check) {
                    result = "";
                } else {
                    result = this.GetRequest(message.GetString());
                }
            } else {
                result = base.ReadProperty(message);
            }
            return result;
        }
    }
    /// <summary>
    /// Account entity: EntityName gives "Account", ClearFields builds the field objects and their
    /// order, the public methods forward to those fields, and modification is refused through
    /// ThrowUpdateUnsupported unless the version check passes.
    /// </summary>
    internal sealed class AccountRecord : QueryRequestBase {
        internal TextField ListId;
        internal TextField TimeCreated;
        internal TextField TimeModified;
        internal TextField EditSequence;
        internal TextField AccountName;
        internal TextField FullName;
        internal TextField AccountNumber;
        internal TextField BankNumber;
        internal TextField Description;
        internal TextField TaxLineInfo;
        internal TextField CashFlowClassification;
        internal TextField TaxLineId;
        internal CurrencyField NonInclusiveBalance;
        internal CurrencyField TotalBalance;
        internal CurrencyField OpeningBalance;
        internal BoolField IsActive;
        internal BoolField IsTaxAccount;
        internal ReferenceField Parent;
        internal ReferenceField SalesTaxCode;
        internal IntField Sublevel;
        internal EnumField AccountType;
        internal DateField OpeningBalanceDate;
        internal TextField SpecialAccountType;
        internal ReferenceField Currency;
        internal override string EntityName() {
            string name = "Account";
            return name;
        }
        /// <summary>
        /// Replaces every field object, so values held by earlier objects are no longer reachable
        /// through this record. The array has 30 slots; 24 are filled below, leaving fieldCount at
        /// 24.
        /// </summary>
        protected internal override void ClearFields() {
            fields = new FieldBase[30];
            fieldCount = 0;
            ListId = new TextField((object)this, "", "Id", "ListID", 2, 0, 0);
            TimeCreated = new TextField((object)this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
            TimeModified = new TextField((object)this, "", "TimeModified", "TimeModified", 2, 2, 0);
            EditSequence = new TextField((object)this, "", "EditSequence", "EditSequence", 2, 0, 0, 16);
            AccountName = new TextField((object)this, "", "AccountName", "Name", 0, 1, 2, 31);
            FullName = new TextField((object)this, "", "FullName", "FullName", 2, 2, 0, 159);
            IsActive = new BoolField(this, true, "IsActive", "IsActive", 1, 1, 2);
            Parent = new ReferenceField(this, "", "Parent", "ParentRef", 1, 1, 2);
            this.Sublevel = new IntField((object)this, 0, "Sublevel", "Sublevel", 2, 2, 0);
            AccountType = new EnumField(this, 0, "AccountType", "AccountType", 0, 1, 2, 18);
            SpecialAccountType = new TextField((object)this, "", "SpecialAccountType", "SpecialAccountType", 2, 2, 2);
            AccountNumber = new TextField((object)this, "", "AccountNumber", "AccountNumber", 1, 1, 2, 7);
            BankNumber = new TextField((object)this, "", "BankNumber", "BankNumber", 1, 1, 2, 25);
            Description = new TextField((object)this, "", "Description", "Desc", 1, 1, 2, 200);
            this.NonInclusiveBalance = new CurrencyField((object)this, "", "NonInclusiveBalance", "Balance", 2, 2, 0);
            TotalBalance = new CurrencyField((object)this, "", "Balance", "TotalBalance", 2, 2, 0);
            TaxLineInfo = new TextField((object)this, "", "TaxLineInfo", "TaxLineInfoRet", 2, 2, 0);
            CashFlowClassification = new TextField((object)this, "", "CashFlowClassification", "CashFlowClassification", 2, 2, 0);
            OpeningBalance = new CurrencyField((object)this, "", "OpeningBalance", "OpenBalance", 1, 1, 2);
            OpeningBalanceDate = new DateField((object)this, "", "OpeningBalanceDate", "OpenBalanceDate", 1, 1, 2);
            this.SalesTaxCode = new ReferenceField(this, "", "SalesTaxCode", "SalesTaxCodeRef", 1, 1, 2);
            TaxLineId = new TextField((object)this, "", "TaxLineId", "TaxLineID", 1, 1, 2);
            IsTaxAccount = new BoolField(this, false, "IsTaxAccount", "IsTaxAccount", 2, 2, 0);
            Currency = new ReferenceField(this, "", "Currency", "CurrencyRef", 1, 1, 2);
            // Version gates read by ShouldEmit: SalesTaxCode, TaxLineId and Currency are left out
            // unless the owner's IsVersionNewerThan holds for 6.0, 7.0 and 8.0 respectively.
            this.SalesTaxCode.SetMinVersion("6.0");
            TaxLineId.SetMinVersion("7.0");
            Currency.SetMinVersion("8.0");
            // These five fields get their isSet flag raised; FieldBase only stores that flag and
            // reports it through IsSet.
            IsActive.MarkAsSet();
            BankNumber.MarkAsSet();
            this.SalesTaxCode.MarkAsSet();
            TaxLineId.MarkAsSet();
            Currency.MarkAsSet();
            // Named options map to 1 through 17, and "???" maps to 18, the value OnParsed looks
            // for; the field starts at 0, which has no option name here.
            AccountType.SetOption("AccountsPayable", 1);
            AccountType.SetOption("AccountsReceivable", 2);
            AccountType.SetOption("Bank", 3);
            AccountType.SetOption("CostOfGoodsSold", 4);
            AccountType.SetOption("CreditCard", 5);
            AccountType.SetOption("Equity", 6);
            AccountType.SetOption("Expense", 7);
            AccountType.SetOption("FixedAsset", 8);
            AccountType.SetOption("Income", 9);
            AccountType.SetOption("LongTermLiability", 10);
            AccountType.SetOption("OtherAsset", 11);
            AccountType.SetOption("OtherCurrentAsset", 12);
            AccountType.SetOption("OtherCurrentLiability", 13);
            AccountType.SetOption("OtherExpense", 14);
            AccountType.SetOption("OtherIncome", 15);
            AccountType.SetOption("NonPosting", 16);
            AccountType.SetOption("Suspense", 17);
            AccountType.SetOption("???", 18);
            // The order of these assignments is the order of the fields table, so anything walking
            // fields from index 0 meets them in this order.
            fields[fieldCount++] = ListId;
            fields[fieldCount++] = TimeCreated;
            fields[fieldCount++] = TimeModified;
            fields[fieldCount++] = EditSequence;
            fields[fieldCount++] = AccountName;
            fields[fieldCount++] = FullName;
            fields[fieldCount++] = IsActive;
            fields[fieldCount++] = Parent;
            fields[fieldCount++] = this.Sublevel;
            fields[fieldCount++] = AccountType;
            fields[fieldCount++] = SpecialAccountType;
            fields[fieldCount++] = AccountNumber;
            fields[fieldCount++] = BankNumber;
            fields[fieldCount++] = Description;
            fields[fieldCount++] = this.NonInclusiveBalance;
            fields[fieldCount++] = TotalBalance;
            fields[fieldCount++] = TaxLineInfo;
            fields[fieldCount++] = CashFlowClassification;
            fields[fieldCount++] = OpeningBalance;
            fields[fieldCount++] = OpeningBalanceDate;
            fields[fieldCount++] = this.SalesTaxCode;
            fields[fieldCount++] = TaxLineId;
            fields[fieldCount++] = Currency;
            fields[fieldCount++] = IsTaxAccount;
        }
        /// <summary>
        /// Listener is assigned only when session is a SessionContext; any other object, including
        /// null, leaves it untouched. ClearFields runs in either case.
        /// </summary>
        public AccountRecord(object session, object owner) : base(owner) {
            bool check = !(session is SessionContext);
            if (!check) {
                Listener = (SessionContext)session;
            }
            ClearFields();
        }
        public void SetIsActive(bool value) {
            IsActive.SetValue(value);
        }
        public void SetParentName(string value) {
            Parent.SetFullName(value);
        }
        public void SetParentListId(string value) {
            Parent.SetMaxVersion(value);
        }
        public void FindFieldIndex(string value) {
            AccountName.AssignText(value);
        }
        public void SetAccountNumber(string value) {
            AccountNumber.AssignText(value);
        }
        public void SetBankNumber(string value) {
            BankNumber.AssignText(value);
        }
        public void IsVersionAtMost(string value) {
            OpeningBalance.SetDollarAmount(value);
        }
        public void StripEnvelope(string value) {
            OpeningBalanceDate.AssignText(value);
        }
        public void GetCustomValue(string value) {
            Description.AssignText(value);
        }
        /// <summary>
        /// Stores the integer code registered in ClearFields, for example 3 for "Bank".
        /// </summary>
        public void SetAccountType(int value) {
            AccountType.SetValue(value);
        }
        public string GetListId() {
            string value = ListId.GetText();
            return value;
        }
        public bool IsSslEnabled() {
            bool value = IsActive.GetMaxLength();
            return value;
        }
        public string GetParentName() {
            string value = Parent.GetMaxLength();
            return value;
        }
        public string ExportWebRequest() {
            string value = Parent.GetListId();
            return value;
        }
        public string GetAccountName() {
            string value = AccountName.GetText();
            return value;
        }
        public string GetAccountNumber() {
            string value = AccountNumber.GetText();
            return value;
        }
        public string EnsureServiceStarted() {
            string value = BankNumber.GetText();
            return value;
        }
        public string GetTotalBalance() {
            string value = TotalBalance.IsOwnerAvailable();
            return value;
        }
        public string BuildRequest() {
            string value = Description.GetText();
            return value;
        }
        public int GetRootElementName() {
            int value = AccountType.GetValue();
            return value;
        }
        /// <summary>
        /// Replaces the empty base hook: account modification raises error 421 unless
        /// IsVersionNewerThan("6.0") holds for this processor.
        /// </summary>
        protected internal override void ThrowUpdateUnsupported() {
            if (!IsVersionNewerThan("6.0")) {
                throw new QbErrorException(421, "QBXMLVersion must be 6.0 or higher to modify Accounts.");
            }
        }
        /// <summary>
        /// Runs after a response is read. If the parsed AccountType is 18, the "???" option, status
        /// 104 is reported and the type is reset to 0, so GetRootElementName does not return 18
        /// afterwards.
        /// </summary>
        protected internal override void OnParsed(XmlResponseReader reader) {
            bool check = !(GetRootElementName() == 18);
            if (!check) {
                ReportStatus(104, "QuickBooks has returned an undocumented Account Type.");
                SetAccountType(0);
            }
        }
    }
    internal class ValueModes {
        public ValueModes() {
        }
        public static int ModeNone = 0;
        public static int ModeOne = 1;
        public static int ModeTwo = 2;
        public static int ModeThree = 3;
        public static int ModeFour = 4;
        public static int ModeFive = 5;
        public static int ModeSix = 6;
    }
    /// <summary>
    /// Common state for one record field. It holds the XML and element names and the two codes
    /// ResolveMode returns (MinLength, MaxLength). It also holds a State that can force or block
    /// output, an optional version window, and a link to the owning request processor used for
    /// version and session checks.
    /// </summary>
    internal abstract class FieldBase : ValueModes {
        private string elementName;
        protected internal string ExcludeMode;
        protected internal string RefName;
        protected internal string XmlName;
        protected internal int MinLength;
        protected internal int MaxLength;
        protected internal int Flags;
        /// <summary>
        /// ShouldEmit treats State 0 as not written and State 2 as written once the version checks
        /// pass; the constructor starts it at 1, which defers to the mode rules.
        /// </summary>
        protected internal int State;
        protected internal bool Specified;
        internal string MinVersion;
        internal abstract void SetValue(string value);
        internal abstract string GetXmlOrEmpty();
        internal abstract bool IsMissing();
        internal abstract string BuildXml();
        public RequestProcessorBase GetOwner() {
            RequestProcessorBase result = owner;
            return result;
        }
        protected internal void SetOwner(object value) {
            bool check = !(value is RequestProcessorBase);
            if (!check) {
                owner = (RequestProcessorBase)value;
            }
        }
        /// <summary>
        /// The owner queries here answer false when the field has no owner, except
        /// IsOwnerTransient, which answers true.
        /// </summary>
        public bool IsOwnerAvailable() {
            bool result;
            bool check = !(owner == null);
            if (!check) {
                result = false;
            } else {
                result = owner.HasSessionTicket();
            }
            return result;
        }
        public bool IsOwnerReady() {
            bool result;
            bool check = !(owner == null);
            if (!check) {
                result = false;
            } else {
                result = owner.IsExtendedRegion();
            }
            return result;
        }
        public bool IsOwnerSelected() {
            bool result;
            bool check = !(owner == null);
            if (!check) {
                result = false;
            } else {
                result = owner.IsExporting();
            }
            return result;
        }
        public bool IsOwnerTransient() {
            bool result;
            bool check = !(owner == null);
            if (!check) {
                result = true;
            } else {
                result = owner.IsEnforceMaxLength();
            }
            return result;
        }
        internal void SetMinLength(int value) {
            MinLength = value;
        }
        internal int GetMinLength() {
            int result = MinLength;
            return result;
        }
        internal int GetMaxLength() {
            int result = MaxLength;
            return result;
        }
        private RequestProcessorBase owner = null;
        /// <summary>
        /// Mode being rendered by BuildXml. BuildXmlFor sets it for one call and puts back -1,
        /// while GetValueXml and GetValueXmlFor set it to 7 and leave it there.
        /// </summary>
        protected internal int TargetMode = -1;
        internal string MaxVersion = "";
        internal string DependsOn = "";
        private bool isSet = false;
        private bool isLocked = false;
        private bool isDirty = false;
        internal FieldBase() {
        }
        /// <summary>
        /// Stores the owner only when parent is a RequestProcessorBase; otherwise the
        /// owner-dependent checks fall back to their no-owner results. minLength is what
        /// ResolveMode returns for modes 0, 7 and 8, and maxLength is what it returns for modes
        /// other than 0, 2 and 5 to 8.
        /// </summary>
        internal FieldBase(object parent, string fieldName, string elementName, int minLength, int maxLength, int flags) {
            owner = null;
            bool check = !(parent is RequestProcessorBase);
            if (!check) {
                owner = (RequestProcessorBase)parent;
            }
            State = 1;
            ExcludeMode = "";
            RefName = "";
            MinVersion = "";
            MaxVersion = "";
            this.elementName = elementName;
            XmlName = fieldName;
            MinLength = minLength;
            MaxLength = maxLength;
            Flags = flags;
            Specified = false;
        }
        internal int GetFlags() {
            int result = Flags;
            return result;
        }
        internal virtual bool IsSpecified() {
            bool result = Specified;
            return result;
        }
        internal void SetSpecified(bool value) {
            Specified = value;
        }
        public void SetExcludeMode(string value) {
            ExcludeMode = value;
        }
        public void SetRefName(string value) {
            RefName = value;
        }
        public void MarkAsSet() {
            this.isSet = true;
        }
        public bool IsSet() {
            bool result = this.isSet;
            return result;
        }
        public void MarkAsLocked() {
            isLocked = true;
        }
        public bool IsLocked() {
            bool result = isLocked;
            return result;
        }
        public void Unlock() {
            isLocked = false;
        }
        public void MarkAsDirty() {
            isDirty = true;
        }
        public bool IsDirty() {
            bool result = isDirty;
            return result;
        }
        internal int GetState() {
            int result = State;
            return result;
        }
        internal void SetState(int value) {
            State = value;
        }
        /// <summary>
        /// Maps a request mode to a code for this field. 2 means leave it out; BuildChildrenXml
        /// treats 0 as required and writes only codes 0 and 1. The ExcludeMode tests run before the
        /// mode rules.
        /// </summary>
        internal virtual int ResolveMode(int mode) {
            int result;
            // "EXCLUDEALL" drops the field whenever the owner's IsExtendedRegion is true.
            // "EXCLUDE" and "EXCLUDEOLD" also need IsVersionAtMost("6.0"), and "EXCLUDEUNIFIED"
            // needs IsVersionNewerThan("7.0"). With no owner IsOwnerReady is false, so none of
            // these apply.
            bool check = !ExcludeMode.Equals("EXCLUDEALL") || !IsOwnerReady();
            if (!check) {
                result = 2;
            } else {
                check = !ExcludeMode.Equals("EXCLUDE") || !IsOwnerReady() || !((QbConnection)owner).IsVersionAtMost("6.0");
                if (!check) {
                    result = 2;
                } else {
                    check = !ExcludeMode.Equals("EXCLUDEOLD") || !IsOwnerReady() || !((QbConnection)owner).IsVersionAtMost("6.0");
                    if (!check) {
                        result = 2;
                    } else {
                        check = !ExcludeMode.Equals("EXCLUDEUNIFIED") || !IsOwnerReady() || !owner.IsVersionNewerThan("7.0");
                        if (!check) {
                            result = 2;
                        } else {
                            // Example: with MinLength 0 and MaxLength 1, modes 7, 8 and 0 give 0,
                            // and mode 2 gives 1. Mode 1 falls to the last branch and gives 1.
                            // Modes 5 and 6 give 2 unless XmlName is "Id", where they give 0.
                            check = mode != 7 && !(mode == 8);
                            if (!check) {
                                result = MinLength;
                            } else {
                                check = mode != 5 && !(mode == 6);
                                if (!check) {
                                    result = XmlName.Equals("Id") ? 0 : 2;
                                } else {
                                    check = !(mode == 2);
                                    if (!check) {
                                        result = 1;
                                    } else {
                                        check = !(mode == 0);
                                        if (!check) {
                                            result = MinLength;
                                        } else {
                                            result = MaxLength;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Decides whether the field is written in the given mode. Version checks come first, and
        /// any exception from them counts as no. Then State can block or force output. Otherwise
        /// modes 1 and 7 also accept a field marked Specified, while modes 8 and all others rely on
        /// IsMissing alone.
        /// </summary>
        internal virtual bool ShouldEmit(int mode) {
            try {
                if (owner != null) {
                    if (!owner.IsVersionNewerThan(MinVersion)) {
                        return false;
                    }
                    if (!((QbConnection)owner).IsVersionAtMost(MaxVersion)) {
                        return false;
                    }
                    // DependsOn adds a further version gate that applies only in mode 1.
                    if (mode == 1 && !this.DependsOn.Equals("") && !owner.IsVersionNewerThan(this.DependsOn)) {
                        return false;
                    }
                }
            } catch (System.Exception) {
                return false;
            }
            // State is checked only after the version gates, so a field forced with State 2 is
            // still dropped outside its version window.
            if (State == 0) {
                return false;
            }
            if (State == 2) {
                return true;
            }
            if (mode == 8) {
                return IsMissing();
            }
            if (mode == 7) {
                return IsMissing() || Specified;
            }
            if (mode == 1) {
                return IsMissing() || Specified;
            }
            return IsMissing();
        }
        internal void SetMinVersion(string value) {
            MinVersion = value;
        }
        internal void SetDependsOn(string value) {
            this.DependsOn = value;
        }
        internal void SetMaxVersion(string value) {
            MaxVersion = value;
        }
        /// <summary>
        /// Renders with TargetMode set to mode so BuildXml can pick its tags, then restores -1.
        /// </summary>
        internal string BuildXmlFor(int mode) {
            TargetMode = mode;
            string xml = this.BuildXml();
            TargetMode = -1;
            string result = xml;
            return result;
        }
        /// <summary>
        /// Returns empty when ResolveMode yields 2 or ShouldEmit declines. ResolveMode is checked
        /// first, so an excluded field is skipped even when State is 2.
        /// </summary>
        internal string GetXmlFor(int mode) {
            int resolved = ResolveMode(mode);
            string result;
            bool check = !(resolved == 2);
            if (!check) {
                result = "";
            } else {
                check = !ShouldEmit(mode);
                if (!check) {
                    result = BuildXmlFor(mode);
                } else {
                    result = "";
                }
            }
            return result;
        }
        /// <summary>
        /// Raises error 201 naming the field when mode equals requiredMode and ShouldEmit declines.
        /// Otherwise it defers to GetXmlFor, which may still return empty, for example when
        /// ResolveMode gives 2.
        /// </summary>
        internal string GetRequiredXml(int mode, int requiredMode) {
            string result;
            bool check = mode != requiredMode || ShouldEmit(mode);
            if (!check) {
                throw new QbErrorException(201, "Required field " + GetFieldName() + " not specified.");
            }
            result = this.GetXmlFor(mode);
            return result;
        }
        /// <summary>
        /// Picks the tag name. The stored name is used when there is no owner or the owner is not
        /// IsVersionNewerThan("7.0"). Past that, RefName is used if the owner has a session ticket
        /// and RefName is set. Failing that, ExcludeMode is used when IsExtendedRegion is true and
        /// ExcludeMode is non-empty, and the stored name otherwise.
        /// </summary>
        internal virtual string GetElementName() {
            string result;
            bool check = !(GetOwner() == null);
            if (!check) {
                result = elementName;
            } else {
                check = !GetOwner().IsVersionNewerThan("7.0");
                if (!check) {
                    result = elementName;
                } else {
                    check = !IsOwnerAvailable() || RefName.Equals("");
                    if (!check) {
                        result = RefName;
                    } else {
                        check = !IsOwnerReady();
                        if (!check) {
                            result = ExcludeMode.Equals("") ? elementName : ExcludeMode;
                        } else {
                            result = elementName;
                        }
                    }
                }
            }
            return result;
        }
        internal void SetElementName(string value) {
            elementName = value;
        }
        internal virtual string GetFieldName() {
            string result = XmlName;
            return result;
        }
    }
    /// <summary>
    /// Field built from child fields held in Fields[0..FieldCount); it renders them between its own
    /// tags and fills them from an XML fragment.
    /// </summary>
    internal class CompositeField : FieldBase {
        public FieldBase[] Fields;
        public int FieldCount = 0;
        internal CompositeField() {
        }
        internal CompositeField(object owner, string fieldName, string elementName, int minLength, int maxLength, int flags) : base(owner, fieldName, elementName, minLength, maxLength, flags) {
        }
        /// <summary>
        /// Returns true as soon as any child's IsMissing is true, and false when none is or
        /// FieldCount is 0.
        /// </summary>
        internal override bool IsMissing() {
            for (int index = 0; index < this.FieldCount; index++) {
                bool check = !Fields[index].IsMissing();
                if (!check) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// QbException from BuildXml is swallowed here, so GetChildXml yields an empty string for a
        /// child that cannot render.
        /// </summary>
        internal override string GetXmlOrEmpty() {
            try {
                return this.BuildXml();
            } catch (QbException) {
                return "";
            }
        }
        /// <summary>
        /// Matches children by GetFieldName and the first match wins; an unknown name returns empty
        /// instead of failing.
        /// </summary>
        public string GetChildXml(string name) {
            for (int index = 0; index < this.FieldCount; index++) {
                bool check = !name.Equals(Fields[index].GetFieldName());
                if (!check) {
                    return Fields[index].GetXmlOrEmpty();
                }
            }
            return "";
        }
        /// <summary>
        /// Sets the first child whose field name equals name; an unknown name raises error 211.
        /// </summary>
        public void SetChildValue(string name, string value) {
            for (int index = 0; index < this.FieldCount; index++) {
                bool check = !name.Equals(Fields[index].GetFieldName());
                if (!check) {
                    Fields[index].SetValue(value);
                    return;
                }
            }
            throw new QbErrorException(211, "Unsupported field: ", name);
        }
        /// <summary>
        /// Collects child XML in array order for the current TargetMode; null slots are skipped.
        /// </summary>
        protected internal virtual string BuildChildrenXml() {
            string xml = "";
            for (int index = 0; index < this.FieldCount; index++) {
                bool check = Fields[index] == null;
                if (!check) {
                    int mode = Fields[index].ResolveMode(TargetMode);
                    // A child whose ResolveMode gives 0 and whose IsMissing is false raises error
                    // 201, which aborts the whole composite before it returns any text.
                    check = mode != 0 || Fields[index].IsMissing();
                    if (!check) {
                        throw new QbErrorException(201, "Required field " + Fields[index].GetFieldName() + " not specified.");
                    }
                    // Only codes 0 and 1 can be written, and only when the child's ShouldEmit
                    // agrees; code 2 and any other code drop the child silently.
                    check = mode != 1 && mode != 0 || !Fields[index].ShouldEmit(TargetMode);
                    if (!check) {
                        xml += Fields[index].BuildXmlFor(TargetMode);
                    }
                }
            }
            return xml;
        }
        /// <summary>
        /// Wraps the children in tags chosen by TargetMode. Mode 1 uses the update tags, mode 0 the
        /// plain tags, and modes 7 and 8 a bare element named by GetElementName. Any other mode,
        /// including -1, writes the children with no wrapper.
        /// </summary>
        internal override string BuildXml() {
            EscapedStringBuilder builder = new EscapedStringBuilder();
            switch (TargetMode) {
            case 1:
                builder.Append(this.OpenUpdateTag());
                break;
            case 0:
                builder.Append(OpenTag());
                break;
            case 7:
            case 8:
                builder.Append("<" + this.GetElementName() + ">");
                break;
            }
            builder.Append(BuildChildrenXml());
            switch (TargetMode) {
            case 1:
                builder.Append(this.CloseUpdateTag());
                break;
            case 0:
                builder.Append(CloseTag());
                break;
            case 7:
            case 8:
                builder.Append("</" + this.GetElementName() + ">");
                break;
            }
            string xml = builder.Build();
            return xml;
        }
        public virtual string OpenTag() {
            string tag = "<" + this.GetElementName() + ">";
            return tag;
        }
        public virtual string CloseTag() {
            string tag = "</" + this.GetElementName() + ">";
            return tag;
        }
        public virtual string OpenUpdateTag() {
            string tag = OpenTag();
            return tag;
        }
        public virtual string CloseUpdateTag() {
            string tag = CloseTag();
            return tag;
        }
        /// <summary>
        /// Fills children from an XML fragment. An empty string clears every child by passing "" to
        /// it, and a null value fails at the Length check.
        /// </summary>
        internal override void SetValue(string value) {
            int index = 0;
            XmlResponseReader reader;
            ObjectList children;
            XmlNode node;
            int fieldIndex;
            bool check = !(value.Length == 0);
            if (!check) {
                for (index = 0; index < this.FieldCount; index++) {
                    Fields[index].SetValue("");
                }
            } else {
                reader = new XmlResponseReader();
                reader.Reset();
                try {
                    reader.SetBuildDom(true);
                    // The fragment is wrapped in a DummyTag root so several sibling elements parse
                    // as one document; a parse failure becomes error 901.
                    reader.Parse("<DummyTag>" + value + "</DummyTag>");
                } catch (QbException) {
                    throw new QbErrorException(901, "Unable to parse input string.");
                }
                check = !reader.SelectPath("/DummyTag");
                if (!check) {
                    children = reader.GetChildren();
                    for (index = 0; index < children.GetCount(); index++) {
                        node = (XmlNode)children.GetItem(index);
                        for (fieldIndex = 0; fieldIndex < this.FieldCount; fieldIndex++) {
                            // Each top-level element goes to the first child whose GetElementName
                            // matches. Elements with no matching child are ignored, and a repeated
                            // element sets the same child again, so the last one in document order
                            // remains.
                            check = !node.GetName().Equals(Fields[fieldIndex].GetElementName());
                            if (!check) {
                                // A childless element passes its value, while one with nested
                                // elements passes what reader.GetNodeText returns for it.
                                check = !(node.GetChildCount() == 0);
                                if (!check) {
                                    Fields[fieldIndex].SetValue(node.GetValue());
                                } else {
                                    Fields[fieldIndex].SetValue(reader.GetNodeText(node));
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Composite that can stand for a whole value. ValueOverride or EmptyOverride text is returned
    /// instead of rendering while no child is Specified, and it can render under a borrowed owner.
    /// </summary>
    internal class ValueCompositeField : CompositeField {
        protected internal string ValueOverride = "";
        protected internal string EmptyOverride = "";
        internal ValueCompositeField(object owner, string fieldName, string elementName, int minLength, int maxLength, int flags) : base(owner, fieldName, elementName, minLength, maxLength, flags) {
            // Subclass hook; Initialize also calls it, so it runs on both construction paths.
            this.OnInitialized();
        }
        internal ValueCompositeField() {
            Initialize("", 1, 1, 2);
        }
        /// <summary>
        /// Resets the state the FieldBase constructor sets, but leaves the owner as it is; name
        /// becomes both element name and field name. SetElementName here is FieldBase's even in
        /// AddModCompositeField, whose own SetElementName hides it without overriding.
        /// </summary>
        public void Initialize(string name, int minLength, int maxLength, int flags) {
            State = 1;
            ExcludeMode = "";
            RefName = "";
            MinVersion = "";
            MaxVersion = "";
            SetElementName(name);
            XmlName = name;
            MinLength = minLength;
            MaxLength = maxLength;
            Flags = flags;
            Specified = false;
            this.OnInitialized();
        }
        /// <summary>
        /// Lends newOwner to this field and its direct children for one BuildXml call, so their
        /// version and session checks read that owner. The finally block sets all of them back to
        /// null even when rendering throws, so an owner held before the call is not restored.
        /// Deeper descendants keep their own owner.
        /// </summary>
        public virtual string BuildXmlWithOwner(object newOwner) {
            SetOwner(newOwner);
            int index;
            for (index = 0; index < this.FieldCount; index++) {
                Fields[index].SetOwner(newOwner);
            }
            string xml, result;
            xml = "";
            try {
                xml = this.BuildXml();
            } finally {
                for (index = 0; index < this.FieldCount; index++) {
                    Fields[index].SetOwner(null);
                }
                SetOwner(null);
            }
            result = xml;
            return result;
        }
        protected internal virtual void OnInitialized() {
        }
        /// <summary>
        /// True when any child is Specified; with no children it is false, which lets the overrides
        /// apply.
        /// </summary>
        internal override bool IsSpecified() {
            for (int index = 0; index < this.FieldCount; index++) {
                bool check = !Fields[index].IsSpecified();
                if (!check) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns ValueOverride when it is non-empty and no child is Specified, else EmptyOverride
        /// under the same test, else renders the children as a bare element in mode 7. Example:
        /// after SetValueOverride("&lt;X/&gt;") this returns "&lt;X/&gt;" while no child reports
        /// Specified.
        /// </summary>
        public string GetValueXml() {
            string result;
            bool check = ValueOverride.Length <= 0 || this.IsSpecified();
            if (!check) {
                result = ValueOverride;
            } else {
                check = EmptyOverride.Length <= 0 || this.IsSpecified();
                if (!check) {
                    result = EmptyOverride;
                } else {
                    TargetMode = 7;
                    result = this.BuildXml();
                }
            }
            return result;
        }
        /// <summary>
        /// Same choice as GetValueXml, but the rendering step runs under newOwner through
        /// BuildXmlWithOwner.
        /// </summary>
        public string GetValueXmlFor(object newOwner) {
            string result;
            bool check = ValueOverride.Length <= 0 || this.IsSpecified();
            if (!check) {
                result = ValueOverride;
            } else {
                check = EmptyOverride.Length <= 0 || this.IsSpecified();
                if (!check) {
                    result = EmptyOverride;
                } else {
                    TargetMode = 7;
                    result = BuildXmlWithOwner(newOwner);
                }
            }
            return result;
        }
        /// <summary>
        /// Parses value into the children through the virtual SetValue, then keeps the raw text as
        /// ValueOverride and clears EmptyOverride. A parse failure raises error 901 before either
        /// override changes.
        /// </summary>
        public virtual void SetValueOverride(string value) {
            SetValue(value);
            ValueOverride = value;
            EmptyOverride = "";
        }
    }
    /// <summary>
    /// Composite rendered as a &lt;Prefix&gt;Add or &lt;Prefix&gt;Mod element, or under the Alias
    /// stem with a shorter body when HasReference is true; its element name comes from ElementType.
    /// </summary>
    internal class AddModCompositeField : ValueCompositeField {
        protected internal ReferenceField ReferenceField;
        protected internal TextField PrimaryField;
        protected internal TextField SecondaryField;
        protected internal DecimalField ExtraField;
        internal string Prefix;
        internal string Alias;
        internal string ElementType;
        internal string AltName;
        /// <summary>
        /// OnInitialized already ran in the base constructor, so on this path it runs a second
        /// time.
        /// </summary>
        internal AddModCompositeField(object owner, string fieldName, string elementName, int minLength, int maxLength, int flags) : base(owner, fieldName, elementName, minLength, maxLength, flags) {
            this.OnInitialized();
        }
        internal AddModCompositeField() {
            Initialize("", 1, 1, 2);
        }
        public string GetPrefix() {
            string result = Prefix;
            return result;
        }
        public virtual string GetElementType() {
            string result = ElementType;
            return result;
        }
        /// <summary>
        /// Returns Alias, the tag stem used when HasReference is true.
        /// </summary>
        public string MarkAsLocked() {
            string result = Alias;
            return result;
        }
        /// <summary>
        /// Element name comes from ElementType, set by this class's SetDependsOn, not from the name
        /// stored by FieldBase.
        /// </summary>
        internal override string GetElementName() {
            string result = this.GetElementType();
            return result;
        }
        /// <summary>
        /// Hides FieldBase.SetElementName instead of overriding it. Calls through this type set
        /// Prefix, while calls through a base reference, such as Initialize, still set the stored
        /// element name.
        /// </summary>
        public void SetElementName(string value) {
            Prefix = value;
        }
        /// <summary>
        /// Also hides FieldBase.SetDependsOn and sets ElementType; the DependsOn version gate used
        /// by ShouldEmit is not changed by this call.
        /// </summary>
        public void SetDependsOn(string value) {
            ElementType = value;
        }
        public void SetAlias(string value) {
            Alias = value;
        }
        public void SetAltName(string value) {
            AltName = value;
        }
        /// <summary>
        /// True only when ReferenceField exists and its IsMissing is true; this picks both the tag
        /// stem and whether BuildXml goes through IsLocked.
        /// </summary>
        protected internal bool HasReference() {
            bool result;
            bool check = !(ReferenceField == null);
            if (!check) {
                result = false;
            } else {
                check = !ReferenceField.IsMissing();
                if (!check) {
                    result = true;
                } else {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Example: with Prefix "Foo", Alias "Bar" and HasReference false this gives
        /// "&lt;FooAdd&gt;"; with HasReference true it gives "&lt;BarAdd&gt;". The other three tag
        /// methods follow the same rule.
        /// </summary>
        public override string OpenTag() {
            string tag = "<" + (HasReference() ? MarkAsLocked() : GetPrefix()) + "Add>";
            return tag;
        }
        public override string CloseTag() {
            string tag = "</" + (HasReference() ? MarkAsLocked() : GetPrefix()) + "Add>";
            return tag;
        }
        public override string OpenUpdateTag() {
            string tag = "<" + (HasReference() ? MarkAsLocked() : GetPrefix()) + "Mod>";
            return tag;
        }
        public override string CloseUpdateTag() {
            string tag = "</" + (HasReference() ? MarkAsLocked() : GetPrefix()) + "Mod>";
            return tag;
        }
        /// <summary>
        /// ValueOverride wins while no child is Specified. Otherwise it is cleared so it cannot
        /// come back, and the element is built by IsLocked when HasReference is true or by the
        /// normal composite rendering.
        /// </summary>
        internal override string BuildXml() {
            string result;
            bool check = ValueOverride.Length <= 0 || this.IsSpecified();
            if (!check) {
                result = ValueOverride;
            } else {
                ValueOverride = "";
                check = !HasReference();
                if (!check) {
                    result = IsLocked();
                } else {
                    result = base.BuildXml();
                }
            }
            return result;
        }
        /// <summary>
        /// Builds the reference form. It uses the Add tags when TargetMode is 0 and the Mod tags
        /// otherwise, around up to four parts in fixed order: PrimaryField, ReferenceField,
        /// ExtraField, SecondaryField. PrimaryField and SecondaryField need IsMissing and
        /// ShouldEmit(TargetMode) both true; the other two need only IsMissing. No other child in
        /// Fields is written here.
        /// </summary>
        protected internal string IsLocked() {
            string xml = "";
            xml += TargetMode == 0 ? OpenTag() : this.OpenUpdateTag();
            string result;
            bool check = !PrimaryField.IsMissing() || !PrimaryField.ShouldEmit(TargetMode);
            if (!check) {
                xml += PrimaryField.BuildXml();
            }
            check = !ReferenceField.IsMissing();
            if (!check) {
                xml += ReferenceField.BuildXml();
            }
            check = !this.ExtraField.IsMissing();
            if (!check) {
                xml += this.ExtraField.BuildXml();
            }
            check = !SecondaryField.IsMissing() || !SecondaryField.ShouldEmit(TargetMode);
            if (!check) {
                xml += SecondaryField.BuildXml();
            }
            xml += TargetMode == 0 ? CloseTag() : this.CloseUpdateTag();
            result = xml;
            return result;
        }
        /// <summary>
        /// Differs from the inherited SetValue in two ways: the input is parsed as a complete
        /// document with its own root, and each child it fills has Specified reset to false.
        /// </summary>
        internal override void SetValue(string value) {
            int index = 0;
            XmlResponseReader reader;
            ObjectList children;
            XmlNode node;
            int fieldIndex;
            bool check = !(value.Length == 0);
            if (!check) {
                for (index = 0; index < this.FieldCount; index++) {
                    Fields[index].SetValue("");
                }
            } else {
                reader = new XmlResponseReader();
                reader.Reset();
                try {
                    reader.SetBuildDom(true);
                    reader.Parse(value);
                } catch (QbException) {
                    throw new QbErrorException(901, "Unable to parse input string.");
                }
                // Children are read from the node selected by "/[1]"; if that selection fails, no
                // child is set.
                check = !reader.SelectPath("/[1]");
                if (!check) {
                    children = reader.GetChildren();
                    for (index = 0; index < children.GetCount(); index++) {
                        node = (XmlNode)children.GetItem(index);
                        for (fieldIndex = 0; fieldIndex < this.FieldCount; fieldIndex++) {
                            check = !node.GetName().Equals(Fields[fieldIndex].GetElementName());
                            if (!check) {
                                check = !(node.GetChildCount() == 0);
                                if (!check) {
                                    Fields[fieldIndex].SetValue(node.GetValue());
                                } else {
                                    Fields[fieldIndex].SetValue(reader.GetNodeText(node));
                                }
                                Fields[fieldIndex].SetSpecified(false);
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns PrimaryField's text. SetRefName below writes the same field and hides
        /// FieldBase.SetRefName, so the RefName used by GetElementName is not changed through this
        /// type.
        /// </summary>
        public string IsOwnerSelected() {
            string result = PrimaryField.GetText();
            return result;
        }
        public void SetRefName(string value) {
            PrimaryField.AssignText(value);
        }
    }
}
