/*
 * Adapts a ReceivePaymentRequest to a flat set of string and int getters and setters, each
 * forwarding to one call on the single inner object created in the constructor. Row-indexed
 * methods work on the list returned by GetAppliedToTxns and cast each entry to AppliedToTxn before
 * reading or writing it. Setters and the Reset, Translate, Flush, Apply, AddPair and Restore
 * operations turn a QbException into an EngineWrapperException, while getters and the add, remove
 * and clear row calls let exceptions through unchanged. Callbacks the inner object makes through
 * ConnectionListener are forwarded to the optional owner. After Dispose the inner reference is
 * null, so any later forwarding call fails with a NullReferenceException.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.XPath;

#pragma warning disable

namespace QuickBooksConnector {
  /// <summary>
  /// ConnectionListener is implemented explicitly at the end of the class, so its three callbacks
  /// are reachable only through a reference of that interface type.
  /// </summary>
  internal class ConfigurationWrapper : ConfigurationWrapperBase, IServerService, ConnectionListener, IDisposable {
    public ConfigurationWrapper() : this(null) {
    }
    
    /// <summary>
    /// The one request object every member forwards to; it stays null if its own constructor throws
    /// a QbException, and Dispose sets it back to null.
    /// </summary>
    private ReceivePaymentRequest m_innerDatabase = null;
    /// <summary>
    /// Optional owner for forwarded callbacks; the parameterless constructor leaves it null, and
    /// then every On method returns without doing anything.
    /// </summary>
    private ConfigurationOwner m_BindingSourceRef = null;

    public ConfigurationWrapper(ConfigurationOwner bindingSourceRef) {
      m_BindingSourceRef = bindingSourceRef;
      // A QbException anywhere in this block ends it early and is discarded, so the remaining
      // defaults are skipped but construction still succeeds.
      try {
        // The wrapper passes itself as both constructor arguments, so the request holds references
        // back to this object.
        m_innerDatabase = new ReceivePaymentRequest(this, this);
        // The defaults below go through the same inner members as the public setters, in the order
        // those setters appear in this class, with empty strings or zero. StripEnvelope, behind
        // SetName, is seeded with "0" instead, and SetRequestMode has no public setter here.
        m_innerDatabase.StripEnvelope("0");
        m_innerDatabase.SetArAccountId("");
        m_innerDatabase.LoadResponse("");
        m_innerDatabase.SetAutoApply(0);
        m_innerDatabase.GetRequest("");
        m_innerDatabase.IsVersionAtMost("");
        m_innerDatabase.SetDepositAccountId("");
        m_innerDatabase.IsVersionNewerThan("");
        m_innerDatabase.BuildGetQuery("");
        m_innerDatabase.SetPaymentMethodId("");
        m_innerDatabase.Ignore("");
        m_innerDatabase.SetRequestXml("");
        m_innerDatabase.SetRequestMode(0);
        m_innerDatabase.GetCustomValue("");
        m_innerDatabase.FindFieldIndex("");
      }
      catch (QbException e) {
      }
    }
    
    /// <summary>
    /// A second call does nothing, because the reference is cleared after the first disposal.
    /// </summary>
    public void Dispose() {
      if (m_innerDatabase != null) {
        m_innerDatabase.Dispose();
        m_innerDatabase = null;
      }
    }
    
    /// <summary>
    /// Reads through IsSslEnabled, not the StripEnvelope member that SetName writes to, so a value
    /// passed to SetName is not read back by the same member.
    /// </summary>
    public string GetName() {
      string result = m_innerDatabase.IsSslEnabled();
      
      return result;
    }
    
    public void SetName(string value) {
      try {
        m_innerDatabase.StripEnvelope(value);
      }
      catch (QbException e) {
        // Callers see EngineWrapperException in place of QbException; any other exception type
        // passes through unwrapped.
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// rowIndex goes straight to the list with no range check here, and unlike the row setters this
    /// call does not wrap exceptions.
    /// </summary>
    public void RemoveItemAt(int rowIndex) {
      m_innerDatabase.GetAppliedToTxns().RemoveAt(rowIndex);
    }

    public void ClearItems() {
      m_innerDatabase.GetAppliedToTxns().Clear();
    }

    /// <summary>
    /// The new AppliedToTxn is added with nothing set; callers fill it afterwards through the
    /// SetItem methods using its row index.
    /// </summary>
    public void AddItem() {
      m_innerDatabase.GetAppliedToTxns().Add(new AppliedToTxn());
    }

    public int GetItemCount() {
      int result = m_innerDatabase.GetAppliedToTxns().Count;
      return result;
    }

    public string GetItemText(int rowIndex) {
      // The cast throws InvalidCastException if the list holds an entry that is not an
      // AppliedToTxn; every row accessor below repeats the same cast.
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).IsLocked();
      
      return result;
    }

    public string GetItemValue(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).GetBalanceRemaining();
      
      return result;
    }

    public string GetItemLabel(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).GetCreditMemoAppliedAmount();
      
      return result;
    }

    /// <summary>
    /// Writes through SetMinVersion, while GetItemValue reads GetBalanceRemaining, so this getter
    /// and setter pair do not share one inner member.
    /// </summary>
    public void SetItemValue(int rowIndex, string value) {
      try {
        ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).SetMinVersion(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetItemHint(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).GetCreditMemoId();
      
      return result;
    }

    public void SetItemLabel(int rowIndex, string value) {
      try {
        ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).SetCreditMemoId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetItemKey(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).GetValueXml();
      
      return result;
    }

    public void SetItemKey(int rowIndex, string value) {
      try {
        ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).SetDependsOn(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetItemTag(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).IsOwnerSelected();
      
      return result;
    }

    public void SetItemTag(int rowIndex, string value) {
      try {
        ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).SetDiscountAccountListId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetItemDescription(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).IsOwnerAvailable();
      
      return result;
    }

    public void SetItemDescription(int rowIndex, string value) {
      try {
        ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).SetElementName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetItemUnit(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).HasReference();
      
      return result;
    }

    public void SetItemUnit(int rowIndex, string value) {
      try {
        ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).SetValueOverride(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetItemFormat(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).GetTxnId();
      
      return result;
    }

    public void SetItemFormat(int rowIndex, string value) {
      try {
        ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).SetTxnId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// This getter and the next two have no setters, so these row values can only be read through
    /// this class.
    /// </summary>
    public string GetItemCaption(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).GetRefNumber();
      
      return result;
    }

    public string GetItemAlias(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).Unlock();
      
      return result;
    }

    public string GetItemGroup(int rowIndex) {
      string result = ((AppliedToTxn)(m_innerDatabase.GetAppliedToTxns()[rowIndex])).GetTxnType();
      
      return result;
    }

    /// <summary>
    /// Returns the string from BuildRequest, the same member that Flush calls through
    /// RequestProcessorBase and whose result it discards.
    /// </summary>
    public string GetHeader() {
      string result = m_innerDatabase.BuildRequest();
      
      return result;
    }

    public void SetHeader(string value) {
      try {
        m_innerDatabase.SetArAccountId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetFooter() {
      string result = m_innerDatabase.ExportWebRequest();
      
      return result;
    }

    public void SetFooter(string value) {
      try {
        m_innerDatabase.LoadResponse(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// Returns the int from ExportXml, while SetOrder writes to SetAutoApply, the member the
    /// constructor seeds with 0.
    /// </summary>
    public int GetOrder() {
      int result = m_innerDatabase.ExportXml();
      
      return result;
    }
    
    public void SetOrder(int value) {
      try {
        m_innerDatabase.SetAutoApply(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetPrefix() {
      string result = m_innerDatabase.IsExporting();
      
      return result;
    }
    
    public void SetPrefix(string value) {
      try {
        m_innerDatabase.GetRequest(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetSuffix() {
      string result = m_innerDatabase.GetCustomerName();
      
      return result;
    }
    
    public void SetSuffix(string value) {
      try {
        m_innerDatabase.IsVersionAtMost(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetSeparator() {
      string result = m_innerDatabase.GetPort();
      
      return result;
    }
    
    public void SetSeparator(string value) {
      try {
        m_innerDatabase.SetDepositAccountId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetDefault() {
      string result = m_innerDatabase.EnsureServiceStarted();
      
      return result;
    }
    
    public void SetDefault(string value) {
      try {
        m_innerDatabase.IsVersionNewerThan(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetPath() {
      string result = m_innerDatabase.GetResponseXml();
      
      return result;
    }
    
    public void SetPath(string value) {
      try {
        m_innerDatabase.BuildGetQuery(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetUrl() {
      string result = m_innerDatabase.GetPaymentMethodId();
      
      return result;
    }
    
    public void SetUrl(string value) {
      try {
        m_innerDatabase.SetPaymentMethodId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetHost() {
      string result = m_innerDatabase.GetLocalAuth();
      
      return result;
    }
    
    public void SetHost(string value) {
      try {
        m_innerDatabase.Ignore(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// Has no matching getter; SetRequestXml is seeded with an empty string by the constructor.
    /// </summary>
    public void SetLocale(string value) {
      try {
        m_innerDatabase.SetRequestXml(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    /// <summary>
    /// The cast binds the call to the member as declared on RequestProcessorBase. GetLegend calls
    /// GetRequestXml2 without the cast, and the two calls reach different members only if
    /// ReceivePaymentRequest hides that one.
    /// </summary>
    public string GetLabel() {
      string result = ((RequestProcessorBase)(m_innerDatabase)).GetRequestXml2();
      
      return result;
    }
    
    /// <summary>
    /// Uses the same RequestProcessorBase binding as GetLabel, whereas GetPath reads GetResponseXml
    /// without the cast.
    /// </summary>
    public string GetMode() {
      string result = ((RequestProcessorBase)(m_innerDatabase)).GetResponseXml();
      
      return result;
    }

    /// <summary>
    /// SetDisplayName and SetTitle have no getters, and the constructor does not seed the members
    /// behind them.
    /// </summary>
    public void SetDisplayName(string value) {
      try {
        m_innerDatabase.ParseResponseXml(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public void SetTitle(string value) {
      try {
        m_innerDatabase.SetQbxmlVersion(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetNote() {
      string result = m_innerDatabase.GetTransactionId();
      
      return result;
    }

    public string GetExtra() {
      string result = m_innerDatabase.GetRefNumber();
      
      return result;
    }

    public void SetExtra(string value) {
      try {
        m_innerDatabase.GetCustomValue(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetLegend() {
      string result = m_innerDatabase.GetRequestXml2();
      
      return result;
    }
    
    public void SetLegend(string value) {
      try {
        m_innerDatabase.FindFieldIndex(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetRaw() {
      string result = m_innerDatabase.GetUnusedPayment();
      
      return result;
    }

    /// <summary>
    /// Reset forwards to AddRequest and Restore forwards to ModRequest; neither takes input, and
    /// any result those calls return is discarded.
    /// </summary>
    public void Reset() {
      try {
        m_innerDatabase.AddRequest();
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// Returns whatever ResolveValue gives for table through the EngineBase view of the request.
    /// </summary>
    public string Translate(string table) {
      try {
        return ((EngineBase)(m_innerDatabase)).ResolveValue(table);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// Calls BuildRequest only for its effect and throws away the string that GetHeader returns
    /// from the same member.
    /// </summary>
    public void Flush() {
      try {
        ((RequestProcessorBase)(m_innerDatabase)).BuildRequest();
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    /// <summary>
    /// Apply and SetPrefix both pass their value to GetRequest; Apply binds the call through
    /// RequestProcessorBase.
    /// </summary>
    public void Apply(string value) {
      try {
        ((RequestProcessorBase)(m_innerDatabase)).GetRequest(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    /// <summary>
    /// The name and value go together to SetCustomField in one call.
    /// </summary>
    public void AddPair(string name, string value) {
      try {
        m_innerDatabase.SetCustomField(name, value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public void Restore() {
      try {
        m_innerDatabase.ModRequest();
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    /// <summary>
    /// Listener callbacks: each forwards to the owner unchanged and does nothing when there is no
    /// owner. They are virtual so a subclass can intercept them before they are forwarded.
    /// </summary>
    // The record reports to its listener: a warning, a status report and a trace message.
    void ConnectionListener.CU(int code, string message) { OnItemUpdated(code, message); }
    /// <summary>
    /// Routes CY to OnItemChanged, while CU above routes to OnItemUpdated, so the two
    /// code-and-message callbacks reach different owner events.
    /// </summary>
    void ConnectionListener.CY(int code, string message) { OnItemChanged(code, message); }
    void ConnectionListener.Yz(string message) { OnNameChanged(message); }

    /// <summary>
    /// Receives CY through the explicit listener member; an override that skips this base call
    /// stops the owner from seeing the event.
    /// </summary>
    public virtual void OnItemChanged(int requestID, string response) {
      if (m_BindingSourceRef != null) {
        m_BindingSourceRef.FireItemChanged(requestID, response);
      }
    }
    
    /// <summary>
    /// None of the three listener callbacks above calls this method. When it is called, buffer and
    /// done are passed to the owner as the same references, so any element the owner writes is
    /// visible to the caller.
    /// </summary>
    public virtual void OnDataSaved(byte[] buffer, string filePath, string fileID, string ownerID, bool[] done) {
      if (m_BindingSourceRef != null) {
        m_BindingSourceRef.FireDataSaved(buffer, filePath, fileID, ownerID, done);
      }
    }
    
    public virtual void OnNameChanged(string data) {
      if (m_BindingSourceRef != null) {
        m_BindingSourceRef.FireNameChanged(data);
      }
    }
    
    public virtual void OnValueChanged(string data) {
      if (m_BindingSourceRef != null) {
        m_BindingSourceRef.FireValueChanged(data);
      }
    }
    
    /// <summary>
    /// Receives CU, and the code and message arrive here unchanged as requestID and error.
    /// </summary>
    public virtual void OnItemUpdated(int requestID, string error) {
      if (m_BindingSourceRef != null) {
        m_BindingSourceRef.FireItemUpdated(requestID, error);
      }
    }
  }
}
