/*
 * Adapts a SalesOrder to flat getters and setters, each forwarding to one call on the inner object
 * created in the constructor. It exposes the editable line list from GetItemLines, whose entries
 * are cast to SalesOrderLine, and a read-only list of LinkedTransaction entries from the
 * collection-returning GetRootElementName. Many calls bind through a cast to a base type, and
 * several of those return a different type from the unqualified call of the same name. Setters and
 * the Reset, Translate, Flush, Apply, AddPair and Restore operations turn a QbException into an
 * EngineWrapperException; getters and the entry add, remove and clear calls do not. Listener
 * callbacks go to the optional owner.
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
  /// ConnectionListener is implemented explicitly at the end of the class, so those callbacks are
  /// reachable only through that interface.
  /// </summary>
  internal class ExtendedConfigurationWrapper : ExtendedConfigurationWrapperBase, IServerService, ConnectionListener, IDisposable {
    // Fields
    private SalesOrder m_innerDatabase = null;
    /// <summary>
    /// Optional owner for forwarded callbacks; the parameterless constructor leaves it null, and
    /// then forwarded callbacks are dropped.
    /// </summary>
    private ExtendedConfigurationOwner m_BindingSourceRef = null;

    public ExtendedConfigurationWrapper() : this(null) {
    }

    public ExtendedConfigurationWrapper(ExtendedConfigurationOwner bindingSourceRef) {
      m_BindingSourceRef = bindingSourceRef;
      // A QbException from the SalesOrder constructor or from any default below ends this block
      // and is discarded, so construction still succeeds. If the SalesOrder constructor itself
      // threw, m_innerDatabase stays null and every later forwarding member fails with a
      // NullReferenceException.
      try {
        // The wrapper passes itself as both constructor arguments, so the order holds references
        // back to this object.
        m_innerDatabase = new SalesOrder(this, this);
        // Each default below goes through the inner member a public setter uses, with an empty
        // string, false or 0. SetConnectionMode and SetRequestMode have no public setter.
        // SetQbxmlVersion and ParseResponseXml, which sit behind SetTrailer and SetRemarks, are
        // not seeded.
        m_innerDatabase.SetBillAddress("");
        m_innerDatabase.Ignore("");
        m_innerDatabase.SetCustomerMessageName("");
        m_innerDatabase.SetCustomerMessageId("");
        m_innerDatabase.GetRequest("");
        m_innerDatabase.SetDueDate("");
        // The two false values seed the members behind SetEnabled and SetLocked.
        // SetManuallyClosed(0) seeds the order-level value behind SetCapacity, not the per-line
        // value that SetEntryWeight writes.
        m_innerDatabase.SetIncludeLinkedTxns(false);
        m_innerDatabase.SetIsToBePrinted(false);
        m_innerDatabase.SetManuallyClosed(0);
        m_innerDatabase.FindFieldIndex("");
        m_innerDatabase.SetOther("");
        m_innerDatabase.SetPoNumber("");
        m_innerDatabase.SetConnectionMode(0);
        m_innerDatabase.SetRequestXml("");
        m_innerDatabase.SetRequestMode(0);
        m_innerDatabase.SetRefNumber("");
        m_innerDatabase.SetSalesRepName("");
        m_innerDatabase.SetSalesRepId("");
        m_innerDatabase.SetShipDate("");
        m_innerDatabase.ParseDataExt("");
        m_innerDatabase.SetShipMethodId("");
        m_innerDatabase.IsVersionNewerThan("");
        m_innerDatabase.SetTaxItemName("");
        ((SalesTransactionBase)(m_innerDatabase)).SetTaxItemId("");
        // Both the SalesTransactionBase-bound SetTaxItemId and the unqualified one are seeded, to
        // match SetTitle and SetNote, which use one each. If SalesOrder hides the base member,
        // these reach two different members, and dropping either the cast or this line changes
        // which one starts empty.
        m_innerDatabase.SetTaxItemId("");
        m_innerDatabase.BuildGetQuery("");
        m_innerDatabase.SetTxnDate("");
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
    /// Has no setter; it reads GetAmount directly from the order.
    /// </summary>
    public string GetSite() {
      string result = m_innerDatabase.GetAmount();
      
      return result;
    }

    /// <summary>
    /// Through SalesTransactionBase, ModRequestEnd returns a string, while GetCapacity's
    /// unqualified ModRequestEnd returns an int. These must therefore be different members, and
    /// removing the cast would change which one is called and fail to compile here.
    /// </summary>
    public string GetMessage() {
      string result = ((SalesTransactionBase)(m_innerDatabase)).ModRequestEnd();
      return result;
    }
    
    public void SetMessage(string value) {
      try {
        m_innerDatabase.SetBillAddress(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetDetail() {
      // Binds ModRequestStart through SalesTransactionBase, while GetNote calls it unqualified;
      // the two reach different members only if SalesOrder hides the base one.
      string result = ((SalesTransactionBase)(m_innerDatabase)).ModRequestStart();
      return result;
    }

    public void SetDetail(string value) {
      try {
        m_innerDatabase.Ignore(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// GetSummary reads the message id but SetSummary writes the message name; GetSubject and
    /// SetSubject are the reverse. A value is therefore read back through the other property's
    /// getter.
    /// </summary>
    public string GetSummary() {
      string result = m_innerDatabase.GetCustomerMessageId();
      
      return result;
    }
    
    public void SetSummary(string value) {
      try {
        m_innerDatabase.SetCustomerMessageName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetSubject() {
      string result = m_innerDatabase.GetCustomerMessageName();
      
      return result;
    }
    
    public void SetSubject(string value) {
      try {
        m_innerDatabase.SetCustomerMessageId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetCode() {
      string result = m_innerDatabase.GetCustomerFullName();
      
      return result;
    }
    
    public void SetCode(string value) {
      try {
        // Passes the value to the unqualified GetRequest; Apply passes its value to the same name
        // through RequestProcessorBase.
        m_innerDatabase.GetRequest(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetReason() {
      string result = m_innerDatabase.AddRequestEnd();
      
      return result;
    }
    
    public void SetReason(string value) {
      try {
        m_innerDatabase.SetDueDate(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public bool IsEnabled() {
      // Through TxnQueryRequest, GetResponseXml yields a bool, while GetDefault's unqualified call
      // and GetRemarks' RequestProcessorBase call yield strings, so different members are
      // involved. The cast throws InvalidCastException if the order is not a TxnQueryRequest.
      bool result = ((TxnQueryRequest)(m_innerDatabase)).GetResponseXml();
      
      return result;
    }

    public void SetEnabled(bool value) {
      try {
        m_innerDatabase.SetIncludeLinkedTxns(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public bool GetVisible() {
      // The unqualified IsExporting returns a bool here, whereas GetTitle's
      // SalesTransactionBase-bound IsExporting returns a string.
      bool result = m_innerDatabase.IsExporting();
      
      return result;
    }

    public bool GetLocked() {
      bool result = m_innerDatabase.GetIsToBePrinted();
      
      return result;
    }

    public void SetLocked(bool value) {
      try {
        m_innerDatabase.SetIsToBePrinted(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    /// <summary>
    /// rowIndex goes straight to the line list with no range check, and exceptions are not wrapped,
    /// unlike the entry setters.
    /// </summary>
    public void RemoveEntry(int rowIndex) {
      m_innerDatabase.GetItemLines().RemoveAt(rowIndex);
    }
    
    public void ClearEntries() {
      m_innerDatabase.GetItemLines().Clear();
    }
    
    public void AddEntry() {
      // The new SalesOrderLine is added with no fields set; callers fill it afterwards through the
      // SetEntry methods using its row index.
      m_innerDatabase.GetItemLines().Add(new SalesOrderLine());
    }
    
    public int GetEntryCount() {
      int result = m_innerDatabase.GetItemLines().Count;
      return result;
    }
    
    public string GetEntryName(int rowIndex) {
      // The cast throws InvalidCastException for an entry of any other type; every entry accessor
      // below repeats it.
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).IsOwnerSelected();
      return result;
    }

    public void SetEntryName(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetRefName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetEntryTitle(int rowIndex) {
      // The entry is first cast to SalesOrderLine and only then viewed as ValueCompositeField, so
      // a non-line entry fails at the first cast. SetEntryOrder calls SetValueOverride without the
      // second cast.
      string result = ((ValueCompositeField)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetValueXml();
      return result;
    }

    public void SetEntryTitle(int rowIndex, string value) {
      try {
        ((ValueCompositeField)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetValueOverride(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetEntryNote(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).MarkAsLocked();
      return result;
    }

    /// <summary>
    /// Sets the item reference by name through SalesLineItem, while SetEntryCategory makes the
    /// unqualified call on SalesOrderLine; they reach different members only if SalesOrderLine
    /// hides the base one.
    /// </summary>
    public void SetEntryNote(int rowIndex, string value) {
      try {
        ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetItemRefByName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryLabel(int rowIndex) {
      string result = ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetItemRefId();
      return result;
    }

    public void SetEntryLabel(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetExcludeMode(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// Reads the line description unqualified, while SetEntryValue writes it through SalesLineItem
    /// and SetEntryGroup writes it unqualified.
    /// </summary>
    public string GetEntryValue(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetDescription();
      return result;
    }

    public void SetEntryValue(int rowIndex, string value) {
      try {
        ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetDescription(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryHint(int rowIndex) {
      // Reads GetMaxLength while the matching setter writes SetQuantity, so the quantity set here
      // is not read back by this getter.
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetMaxLength();
      return result;
    }

    public void SetEntryHint(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetQuantity(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// Reads GetUnitOfMeasure through SalesLineItem, while GetEntryCategory reads it unqualified.
    /// The same split holds for GetEntryLabel and GetEntryGroup, GetEntryStatus and GetEntryLevel,
    /// GetEntryRank and GetEntryScope, and GetEntryTitleText and GetEntryOwner.
    /// </summary>
    public string GetEntryKind(int rowIndex) {
      string result = ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetUnitOfMeasure();
      return result;
    }

    public void SetEntryKind(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetUnitOfMeasure(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryOwner(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetItemGroupName();
      return result;
    }

    /// <summary>
    /// Writes SetRate, while SetEntryScope writes SetRatePercent; each of these entry setters reads
    /// back through an unrelated getter.
    /// </summary>
    public void SetEntryOwner(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetRate(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryScope(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetSalesTaxCodeId();
      return result;
    }

    public void SetEntryScope(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetRatePercent(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// SetEntryFlags and SetEntryColor set the line price level by name and by id, and neither has
    /// a getter.
    /// </summary>
    public void SetEntryFlags(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetPriceLevelByName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public void SetEntryColor(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetPriceLevelById(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryIcon(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).IsOwnerReady();
      return result;
    }

    public void SetEntryIcon(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetClassByName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryStatus(int rowIndex) {
      string result = ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetFlags();
      return result;
    }

    public void SetEntryStatus(int rowIndex, string value) {
      try {
        ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetClassById(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryAlias(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).IsLocked();
      return result;
    }

    public void SetEntryAlias(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetAltName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryOrder(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetSalesTaxCodeName();
      return result;
    }

    public void SetEntryOrder(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetValueOverride(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryRank(int rowIndex) {
      string result = ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetSalesTaxCodeId();
      return result;
    }

    public void SetEntryRank(int rowIndex, string value) {
      try {
        ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetDependsOn(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryCategory(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetUnitOfMeasure();
      return result;
    }

    public void SetEntryCategory(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetItemRefByName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryGroup(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetItemRefId();
      return result;
    }

    public void SetEntryGroup(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetDescription(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryTitleText(int rowIndex) {
      string result = ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetItemGroupName();
      return result;
    }

    /// <summary>
    /// SetEntryTitleText and SetEntryUnit set the line item group by name and by id, both without a
    /// SalesLineItem cast.
    /// </summary>
    public void SetEntryTitleText(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetItemGroupByName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryUnit(int rowIndex) {
      string result = ((SalesLineItem)(SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).IsOwnerAvailable();
      return result;
    }

    public void SetEntryUnit(int rowIndex, string value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetItemGroupById(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetEntryLevel(int rowIndex) {
      string result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetFlags();
      return result;
    }

    public int GetEntryWeight(int rowIndex) {
      // GetOwner on a line returns an int, and SetEntryWeight writes the line-level
      // SetManuallyClosed rather than the order-level one used by SetCapacity.
      int result = ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).GetOwner();
      return result;
    }

    public void SetEntryWeight(int rowIndex, int value) {
      try {
        ((SalesOrderLine)(m_innerDatabase.GetItemLines()[rowIndex])).SetManuallyClosed(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public int GetTotalCount() {
      // The unqualified GetRootElementName returns an indexable collection with Count, while
      // GetFormat's SalesTransactionBase-bound call returns a string, so these are different
      // members. This list has no add, remove or set methods in this class.
      int result = m_innerDatabase.GetRootElementName().Count;
      return result;
    }

    public string GetSnapshotName(int rowIndex) {
      // Entries are cast to LinkedTransaction, and rowIndex must be below GetTotalCount(); with a
      // Count of 3, rows 0, 1 and 2 are valid.
      string result = ((LinkedTransaction)(m_innerDatabase.GetRootElementName()[rowIndex])).IsOwnerReady();
      
      return result;
    }

    public string GetSnapshotValue(int rowIndex) {
      string result = ((LinkedTransaction)(m_innerDatabase.GetRootElementName()[rowIndex])).GetTxnDate();
      
      return result;
    }

    public string GetSnapshotKind(int rowIndex) {
      string result = ((LinkedTransaction)(m_innerDatabase.GetRootElementName()[rowIndex])).GetLinkType();
      
      return result;
    }
    
    public string GetSnapshotHint(int rowIndex) {
      string result = ((LinkedTransaction)(m_innerDatabase.GetRootElementName()[rowIndex])).GetMaxLength();
      
      return result;
    }
    
    public string GetSnapshotLabel(int rowIndex) {
      string result = ((LinkedTransaction)(m_innerDatabase.GetRootElementName()[rowIndex])).MarkAsLocked();
      
      return result;
    }
    
    public string GetSnapshotGroup(int rowIndex) {
      string result = ((LinkedTransaction)(m_innerDatabase.GetRootElementName()[rowIndex])).GetTxnType();
      
      return result;
    }

    /// <summary>
    /// Reads the int ModRequestEnd while SetCapacity writes SetManuallyClosed, so a value set is
    /// not read back through the same member.
    /// </summary>
    public int GetCapacity() {
      int result = m_innerDatabase.ModRequestEnd();
      
      return result;
    }

    public void SetCapacity(int value) {
      try {
        m_innerDatabase.SetManuallyClosed(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetPendingText() {
      string result = m_innerDatabase.GetMemo();
      
      return result;
    }

    public void SetPendingText(string value) {
      try {
        // Writes through FindFieldIndex while GetPendingText reads GetMemo; the constructor seeds
        // FindFieldIndex with an empty string.
        m_innerDatabase.FindFieldIndex(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetHeader() {
      string result = m_innerDatabase.GetPort();
      
      return result;
    }
    
    public void SetHeader(string value) {
      try {
        m_innerDatabase.SetOther(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetFooter() {
      string result = m_innerDatabase.BuildRequest();
      
      return result;
    }
    
    public void SetFooter(string value) {
      try {
        m_innerDatabase.SetPoNumber(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetBanner() {
      // GetBanner and SetBanner use the matching RequestXml members, and the constructor seeds the
      // setter side with an empty string.
      string result = m_innerDatabase.GetRequestXml();
      
      return result;
    }

    public void SetBanner(string value) {
      try {
        m_innerDatabase.SetRequestXml(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    public string GetNotes() {
      // Reads GetRequestXml2 bound through RequestProcessorBase, while GetUrl reads it
      // unqualified.
      string result = ((RequestProcessorBase)(m_innerDatabase)).GetRequestXml2();
      
      return result;
    }

    public string GetRemarks() {
      string result = ((RequestProcessorBase)(m_innerDatabase)).GetResponseXml();
      
      return result;
    }
    
    public void SetRemarks(string value) {
      try {
        m_innerDatabase.ParseResponseXml(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetTrailer() {
      // GetTrailer and SetTrailer use the matching QbxmlVersion members, which the constructor
      // does not seed.
      string result = m_innerDatabase.GetQbxmlVersion();
      
      return result;
    }

    public void SetTrailer(string value) {
      try {
        m_innerDatabase.SetQbxmlVersion(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetPrefix() {
      string result = m_innerDatabase.IsSslEnabled();
      
      return result;
    }

    public string GetFormat() {
      // Returns the string form through SalesTransactionBase, which is not the collection that
      // GetTotalCount and the snapshot getters index.
      string result = ((SalesTransactionBase)(m_innerDatabase)).GetRootElementName();
      
      return result;
    }

    public void SetFormat(string value) {
      try {
        m_innerDatabase.SetRefNumber(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetSuffix() {
      // GetSuffix reads the sales rep id but SetSuffix writes the name; GetSeparator and
      // SetSeparator are the reverse.
      string result = m_innerDatabase.GetSalesRepId();
      
      return result;
    }

    public void SetSuffix(string value) {
      try {
        m_innerDatabase.SetSalesRepName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetSeparator() {
      string result = m_innerDatabase.GetSalesRepName();
      
      return result;
    }

    public void SetSeparator(string value) {
      try {
        m_innerDatabase.SetSalesRepId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetLocale() {
      // Has no setter; it reads GetSalesTaxTotal directly.
      string result = m_innerDatabase.GetSalesTaxTotal();
      
      return result;
    }

    public string GetPath() {
      string result = m_innerDatabase.EnsureServiceStarted();
      
      return result;
    }

    public void SetPath(string value) {
      try {
        m_innerDatabase.SetShipDate(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetScope() {
      // Binds ExportXml through SalesTransactionBase, while GetExtra calls it unqualified.
      string result = ((SalesTransactionBase)(m_innerDatabase)).ExportXml();
      
      return result;
    }

    public void SetScope(string value) {
      try {
        m_innerDatabase.ParseDataExt(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetOwner() {
      string result = m_innerDatabase.GetShipMethodName();
      
      return result;
    }

    public void SetOwner(string value) {
      try {
        m_innerDatabase.SetShipMethodId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetDefault() {
      string result = m_innerDatabase.GetResponseXml();
      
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

    public string GetUrl() {
      string result = m_innerDatabase.GetRequestXml2();
      
      return result;
    }

    public string GetHost() {
      // Reads GetRequestClosingTag while SetHost writes SetTaxItemName, so the tax item name set
      // here is not returned by this getter.
      string result = m_innerDatabase.GetRequestClosingTag();
      
      return result;
    }

    public void SetHost(string value) {
      try {
        m_innerDatabase.SetTaxItemName(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetTitle() {
      // Here IsExporting, bound through SalesTransactionBase, returns a string; GetVisible's
      // unqualified call returns a bool.
      string result = ((SalesTransactionBase)(m_innerDatabase)).IsExporting();
      
      return result;
    }

    public void SetTitle(string value) {
      try {
        ((SalesTransactionBase)(m_innerDatabase)).SetTaxItemId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetNote() {
      string result = m_innerDatabase.ModRequestStart();
      
      return result;
    }

    public void SetNote(string value) {
      try {
        // Calls the unqualified SetTaxItemId, while SetTitle binds it through
        // SalesTransactionBase; the constructor seeds both.
        m_innerDatabase.SetTaxItemId(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetExtra() {
      string result = m_innerDatabase.ExportXml();
      
      return result;
    }

    public void SetExtra(string value) {
      try {
        m_innerDatabase.BuildGetQuery(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public string GetLegend() {
      string result = m_innerDatabase.GetTxnDate();
      
      return result;
    }

    public void SetLegend(string value) {
      try {
        m_innerDatabase.SetTxnDate(value);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    /// <summary>
    /// Reset forwards to AddRequest and Restore forwards to ModRequest; neither takes input, and
    /// any result is discarded.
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
    /// Returns whatever ResolveValue gives for table through the EngineBase view of the order.
    /// </summary>
    public string Translate(string table) {
      try {
        return ((EngineBase)(m_innerDatabase)).ResolveValue(table);
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }

    public void Flush() {
      // Calls BuildRequest only for its effect and throws away the string that GetFooter returns
      // from the same member.
      try {
        ((RequestProcessorBase)(m_innerDatabase)).BuildRequest();
      }
      catch (QbException e) {
        throw new EngineWrapperException(e);
      }
    }
    
    /// <summary>
    /// Apply and SetCode both pass their value to GetRequest; Apply binds it through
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
    /// Each callback forwards unchanged to the owner, or is dropped when there is no owner. They
    /// are virtual so subclasses can intercept them.
    /// </summary>
    // The record reports to its listener: a warning, a status report and a trace message.
    void ConnectionListener.CU(int code, string message) { OnItemUpdated(code, message); }
    /// <summary>
    /// Routes CY to OnItemChanged, while CU above routes to OnItemUpdated, so the two
    /// code-and-message callbacks reach different owner events.
    /// </summary>
    void ConnectionListener.CY(int code, string message) { OnItemChanged(code, message); }
    void ConnectionListener.Yz(string message) { OnNameChanged(message); }

    public virtual void OnItemChanged(int requestID, string response) {
      if (m_BindingSourceRef != null) {
        m_BindingSourceRef.FireItemChanged(requestID, response);
      }
    }
    
    /// <summary>
    /// None of the three listener callbacks calls this method. When it is called, buffer and done
    /// reach the owner as the same references, so any element the owner sets is visible to the
    /// caller.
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
