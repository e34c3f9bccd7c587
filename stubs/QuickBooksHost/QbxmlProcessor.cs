// Stand-in for QuickBooks (the host behind QuickBooksConnector): answers qbXML Add/Mod/Query/Del requests from the data it keeps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace QuickBooksHost
{
    /// <summary>
    /// Reads a qbXML request set (QBXML/QBXMLMsgsRq) and answers each request in order with the
    /// matching response (status code, severity, message and the Ret elements).
    /// List kinds (Customer, Vendor, Item*, ...) are keyed by ListID; transaction kinds by TxnID.
    /// </summary>
    public sealed class QbxmlProcessor
    {
        private static readonly HashSet<string> TxnKinds = new HashSet<string>(StringComparer.Ordinal)
        {
            "Invoice", "SalesReceipt", "ReceivePayment", "CreditMemo", "Estimate", "SalesOrder", "Bill",
            "Check", "Deposit", "PurchaseOrder", "ItemReceipt", "JournalEntry", "VendorCredit",
            "CreditCardCharge", "CreditCardCredit", "BillPaymentCheck", "BillPaymentCreditCard",
            "InventoryAdjustment", "StatementCharge", "TimeTracking", "Charge", "Transfer"
        };

        private readonly CompanyStore store;
        private readonly Dictionary<string, Queue<XElement>> iterators = new Dictionary<string, Queue<XElement>>();

        private readonly string companyName;

        /// <summary>The company's name (of its company file) is what CompanyQuery answers until the data holds a company.</summary>
        public QbxmlProcessor(CompanyStore store, string companyName = "Company")
        {
            this.store = store;
            this.companyName = string.IsNullOrEmpty(companyName) ? "Company" : companyName;
        }

        /// <summary>Answers one qbXML request document with a qbXML response document.</summary>
        public string Process(string requestXml)
        {
            XDocument request = XDocument.Parse(requestXml);
            XElement root = request.Root;
            if (root == null || root.Name.LocalName != "QBXML")
                throw new InvalidOperationException("The request is not a QBXML document.");
            XElement msgsRq = root.Element("QBXMLMsgsRq");
            if (msgsRq == null)
                throw new InvalidOperationException("The request holds no QBXMLMsgsRq element.");
            bool stopOnError = (string)msgsRq.Attribute("onError") != "continueOnError";

            XElement msgsRs = new XElement("QBXMLMsgsRs");
            lock (store.Sync)
            {
                bool failed = false;
                foreach (XElement rq in msgsRq.Elements())
                {
                    if (failed && stopOnError)
                        break;
                    XElement rs = Answer(rq);
                    msgsRs.Add(rs);
                    if ((string)rs.Attribute("statusSeverity") == "Error")
                        failed = true;
                }
                store.Save();
            }
            XDocument response = new XDocument(new XElement("QBXML", msgsRs));
            return "<?xml version=\"1.0\" ?>\n" + response.Root.ToString(SaveOptions.DisableFormatting);
        }

        private XElement Answer(XElement rq)
        {
            string name = rq.Name.LocalName;
            XElement rs;
            try
            {
                if (name.EndsWith("AddRq", StringComparison.Ordinal))
                    rs = AddRequest(rq, name.Substring(0, name.Length - 5));
                else if (name.EndsWith("ModRq", StringComparison.Ordinal))
                    rs = ModRequest(rq, name.Substring(0, name.Length - 5));
                else if (name.EndsWith("QueryRq", StringComparison.Ordinal))
                    rs = QueryRequest(rq, name.Substring(0, name.Length - 7));
                else if (name == "ListDelRq" || name == "TxnDelRq")
                    rs = DelRequest(rq, name == "TxnDelRq");
                else
                    rs = Status(new XElement(Rs(name)), 1, "Error", "The request " + name + " is not supported by this QuickBooks stand-in.");
            }
            catch (QbStatusException e)
            {
                rs = Status(new XElement(Rs(name)), e.Code, "Error", e.Message);
            }
            XAttribute id = rq.Attribute("requestID");
            if (id != null)
                rs.SetAttributeValue("requestID", id.Value);
            return rs;
        }

        private static string Rs(string rqName)
        {
            return rqName.EndsWith("Rq", StringComparison.Ordinal) ? rqName.Substring(0, rqName.Length - 2) + "Rs" : rqName + "Rs";
        }

        private static XElement Status(XElement rs, int code, string severity, string message)
        {
            rs.SetAttributeValue("statusCode", code.ToString(CultureInfo.InvariantCulture));
            rs.SetAttributeValue("statusSeverity", severity);
            rs.SetAttributeValue("statusMessage", message);
            return rs;
        }

        private static bool IsTxn(string kind)
        {
            return TxnKinds.Contains(kind);
        }

        private static string IdName(string kind)
        {
            return IsTxn(kind) ? "TxnID" : "ListID";
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
        }

        private string NewEditSequence()
        {
            return (DateTimeOffset.UtcNow.ToUnixTimeSeconds() + store.NewId()).ToString(CultureInfo.InvariantCulture);
        }

        private static bool IsItemKind(string kind)
        {
            return kind.StartsWith("Item", StringComparison.Ordinal) && kind != "ItemReceipt";
        }

        /// <summary>The kinds a query name covers: ItemQuery covers every Item* list, others just their own kind.</summary>
        private static Func<string, bool> KindFilter(string queryKind)
        {
            if (queryKind == "Item")
                return k => IsItemKind(k);
            if (queryKind == "Entity")
                return k => k == "Customer" || k == "Vendor" || k == "Employee" || k == "OtherName";
            return k => k == queryKind;
        }

        #region Add

        private XElement AddRequest(XElement rq, string kind)
        {
            XElement add = rq.Element(kind + "Add");
            if (add == null)
                throw new QbStatusException(3000, "The request " + kind + "AddRq holds no " + kind + "Add element.");
            XElement ret = new XElement(kind + "Ret");
            string now = Now();
            if (IsTxn(kind))
            {
                long id = store.NewId();
                ret.Add(new XElement("TxnID", id.ToString("X", CultureInfo.InvariantCulture) + "-" + DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
                ret.Add(new XElement("TimeCreated", now), new XElement("TimeModified", now), new XElement("EditSequence", NewEditSequence()));
                ret.Add(new XElement("TxnNumber", store.NewTxnNumber()));
                foreach (XElement child in add.Elements())
                    ret.Add(ToRet(child));
                if (ret.Element("TxnDate") == null)
                    InsertAfter(ret, "TxnNumber", new XElement("TxnDate", DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
                if (ret.Element("RefNumber") == null && kind != "ReceivePayment")
                    ret.Add(new XElement("RefNumber", ret.Element("TxnNumber").Value));
                ResolveRefs(ret);
                ComputeTotals(kind, ret);
                if (kind == "ReceivePayment")
                    ApplyPayment(ret);
                else if (kind == "BillPaymentCheck" || kind == "BillPaymentCreditCard")
                    ApplyBillPayment(ret);
            }
            else
            {
                string name = (string)add.Element("Name");
                if (string.IsNullOrEmpty(name) && kind == "Employee")
                {
                    // QuickBooks names an employee by the parts of the name.
                    name = string.Join(" ", new[] { "FirstName", "MiddleName", "LastName" }.Select(p => (string)add.Element(p)).Where(p => !string.IsNullOrEmpty(p)));
                    add.AddFirst(new XElement("Name", name));
                }
                if (string.IsNullOrEmpty(name))
                    throw new QbStatusException(3180, "There was an error when saving a " + kind + " list: the name is missing.");
                string fullName = name;
                XElement parent = add.Element("ParentRef");
                if (parent != null && parent.Element("FullName") != null)
                    fullName = (string)parent.Element("FullName") + ":" + name;
                Func<string, bool> same = IsItemKind(kind) ? (Func<string, bool>)IsItemKind : (k => k == kind);
                if (store.OfKind(same).Any(r => string.Equals((string)r.Element("FullName"), fullName, StringComparison.OrdinalIgnoreCase)))
                    throw new QbStatusException(3100, "The name \"" + fullName + "\" of the list element is already in use.");
                long id = store.NewId();
                ret.Add(new XElement("ListID", id.ToString("X", CultureInfo.InvariantCulture) + "-" + DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
                ret.Add(new XElement("TimeCreated", now), new XElement("TimeModified", now), new XElement("EditSequence", NewEditSequence()));
                ret.Add(new XElement("Name", name), new XElement("FullName", fullName));
                if (add.Element("IsActive") == null)
                    ret.Add(new XElement("IsActive", "true"));
                foreach (XElement child in add.Elements())
                    if (child.Name.LocalName != "Name")
                        ret.Add(ToRet(child));
                ret.Add(new XElement("Sublevel", fullName.Count(c => c == ':')));
                if (kind == "Customer" || kind == "Vendor")
                {
                    decimal opening = Dec(add.Element("OpenBalance"));
                    if (ret.Element("Balance") == null) ret.Add(new XElement("Balance", Money(opening)));
                    if (kind == "Customer" && ret.Element("TotalBalance") == null) ret.Add(new XElement("TotalBalance", Money(opening)));
                }
                ResolveRefs(ret);
            }
            store.Add(kind, ret);
            return Status(new XElement(kind + "AddRs", new XElement(ret)), 0, "Info", "Status OK");
        }

        /// <summary>Turns an Add/Mod child into its Ret form: xxxLineAdd becomes xxxLineRet with a TxnLineID, an aggregate's xxxMod xxx.</summary>
        private XElement ToRet(XElement child)
        {
            string name = child.Name.LocalName;
            if (name.EndsWith("Add", StringComparison.Ordinal) && name.Length > 3 && child.HasElements)
            {
                XElement ret = new XElement(name.Substring(0, name.Length - 3) + "Ret");
                if (name.Contains("Line"))
                    ret.Add(new XElement("TxnLineID", store.NewId().ToString("X", CultureInfo.InvariantCulture) + "-" + DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
                foreach (XElement c in child.Elements())
                    ret.Add(ToRet(c));
                return ret;
            }
            if (name.EndsWith("Mod", StringComparison.Ordinal) && name.Length > 3 && child.HasElements && !name.Contains("Line"))
            {
                // An aggregate's modify form (SalesOrPurchaseMod) is kept under its own name.
                XElement aggregate = new XElement(name.Substring(0, name.Length - 3));
                foreach (XElement c in child.Elements())
                    aggregate.Add(ToRet(c));
                return aggregate;
            }
            XElement copy = new XElement(child.Name, child.Attributes());
            if (child.HasElements)
                foreach (XElement c in child.Elements()) copy.Add(ToRet(c));
            else
                copy.Value = child.Value;
            return copy;
        }

        private static void InsertAfter(XElement parent, string after, XElement element)
        {
            XElement anchor = parent.Element(after);
            if (anchor != null) anchor.AddAfterSelf(element); else parent.Add(element);
        }

        /// <summary>Fills in the ListID of a CustomerRef/VendorRef/ItemRef/... given only by FullName, as QuickBooks does.</summary>
        private void ResolveRefs(XElement ret)
        {
            foreach (XElement reference in ret.Descendants().Where(e => e.Name.LocalName.EndsWith("Ref", StringComparison.Ordinal)).ToList())
            {
                string refKind = reference.Name.LocalName.Substring(0, reference.Name.LocalName.Length - 3);
                Func<string, bool> kinds;
                if (refKind == "Customer" || refKind == "ParentCustomer") kinds = k => k == "Customer";
                else if (refKind == "Vendor") kinds = k => k == "Vendor";
                else if (refKind == "Item") kinds = k => IsItemKind(k);
                else if (refKind == "Entity" || refKind == "Payee") kinds = k => k == "Customer" || k == "Vendor" || k == "Employee";
                else kinds = k => k == refKind;
                string listId = (string)reference.Element("ListID");
                string fullName = (string)reference.Element("FullName");
                XElement target = null;
                if (!string.IsNullOrEmpty(listId))
                    target = store.OfKind(kinds).FirstOrDefault(r => (string)r.Element("ListID") == listId);
                else if (!string.IsNullOrEmpty(fullName))
                    target = store.OfKind(kinds).FirstOrDefault(r => string.Equals((string)r.Element("FullName"), fullName, StringComparison.OrdinalIgnoreCase));
                if (target == null) continue;
                if (reference.Element("ListID") == null) reference.AddFirst(new XElement("ListID", (string)target.Element("ListID")));
                if (reference.Element("FullName") == null) reference.Add(new XElement("FullName", (string)target.Element("FullName")));
            }
        }

        private static decimal Dec(XElement e)
        {
            decimal d;
            return e != null && decimal.TryParse(e.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        private static string Money(decimal d)
        {
            return d.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>Line amounts (quantity x rate, or x cost, where no amount is given), subtotal, total and balance.</summary>
        private static void ComputeTotals(string kind, XElement ret)
        {
            List<XElement> lines = ret.Elements().Where(e => e.Name.LocalName.EndsWith("LineRet", StringComparison.Ordinal)).ToList();
            if (lines.Count == 0 && kind != "Invoice" && kind != "SalesReceipt")
                return;
            decimal subtotal = 0m;
            foreach (XElement line in lines)
            {
                XElement price = line.Element("Rate") ?? line.Element("Cost");
                if (line.Element("Amount") == null && price != null)
                {
                    decimal qty = line.Element("Quantity") != null ? Dec(line.Element("Quantity")) : 1m;
                    line.Add(new XElement("Amount", Money(qty * Dec(price))));
                }
                subtotal += Dec(line.Element("Amount"));
            }
            SetValue(ret, "Subtotal", Money(subtotal));
            if (kind == "Invoice")
            {
                decimal applied = Dec(ret.Element("AppliedAmount"));
                SetValue(ret, "AppliedAmount", Money(applied));
                SetValue(ret, "BalanceRemaining", Money(subtotal + applied));
                SetValue(ret, "IsPaid", subtotal + applied <= 0m ? "true" : "false");
            }
            else
            {
                SetValue(ret, TotalElement(kind), Money(subtotal));
            }
        }

        /// <summary>The element holding a transaction's total: Amount of checks and card charges, AmountDue of bills, ...</summary>
        private static string TotalElement(string kind)
        {
            switch (kind)
            {
                case "Check":
                case "CreditCardCharge":
                case "CreditCardCredit":
                    return "Amount";
                case "Bill":
                    return "AmountDue";
                case "VendorCredit":
                    return "CreditAmount";
                case "Deposit":
                    return "DepositTotal";
                default:
                    return "TotalAmount";
            }
        }

        /// <summary>Applies a received payment to the invoices it names: lowers their balance and marks them paid.</summary>
        private void ApplyPayment(XElement payment)
        {
            decimal total = Dec(payment.Element("TotalAmount"));
            decimal used = 0m;
            foreach (XElement applied in payment.Elements("AppliedToTxnRet"))
            {
                string txnId = (string)applied.Element("TxnID");
                XElement invoice = store.OfKind(k => k == "Invoice").FirstOrDefault(r => (string)r.Element("TxnID") == txnId);
                if (invoice == null) continue;
                decimal amount = Dec(applied.Element("PaymentAmount"));
                decimal newApplied = Dec(invoice.Element("AppliedAmount")) - amount;
                SetValue(invoice, "AppliedAmount", Money(newApplied));
                decimal balance = Dec(invoice.Element("Subtotal")) + newApplied;
                SetValue(invoice, "BalanceRemaining", Money(balance));
                SetValue(invoice, "IsPaid", balance <= 0m ? "true" : "false");
                applied.SetElementValue("TxnType", "Invoice");
                applied.SetElementValue("RefNumber", (string)invoice.Element("RefNumber"));
                applied.SetElementValue("BalanceRemaining", Money(balance));
                used += amount;
            }
            SetValue(payment, "UnusedPayment", Money(total - used));
        }

        /// <summary>Applies a bill payment to the bills it names: each applied line's Amount is what it pays, the payment's Amount their sum.</summary>
        private void ApplyBillPayment(XElement payment)
        {
            decimal total = 0m;
            foreach (XElement applied in payment.Elements("AppliedToTxnRet"))
            {
                decimal amount = Dec(applied.Element("PaymentAmount"));
                applied.Elements("PaymentAmount").Remove();
                applied.SetElementValue("Amount", Money(amount));
                total += amount;
                XElement bill = store.OfKind(k => k == "Bill").FirstOrDefault(r => (string)r.Element("TxnID") == (string)applied.Element("TxnID"));
                if (bill == null) continue;
                decimal open = (bill.Element("OpenAmount") != null ? Dec(bill.Element("OpenAmount")) : Dec(bill.Element("AmountDue"))) - amount;
                SetValue(bill, "OpenAmount", Money(open));
                SetValue(bill, "IsPaid", open <= 0m ? "true" : "false");
                applied.SetElementValue("TxnType", "Bill");
                applied.SetElementValue("TxnDate", (string)bill.Element("TxnDate"));
                applied.SetElementValue("RefNumber", (string)bill.Element("RefNumber"));
                applied.SetElementValue("BalanceRemaining", Money(open));
            }
            SetValue(payment, "Amount", Money(total));
        }

        private static void SetValue(XElement parent, string name, string value)
        {
            XElement e = parent.Element(name);
            if (e == null) parent.Add(new XElement(name, value)); else e.Value = value;
        }

        #endregion

        #region Mod

        private XElement ModRequest(XElement rq, string kind)
        {
            XElement mod = rq.Element(kind + "Mod");
            if (mod == null)
                throw new QbStatusException(3000, "The request " + kind + "ModRq holds no " + kind + "Mod element.");
            string idName = IdName(kind);
            string id = (string)mod.Element(idName);
            Func<string, bool> kinds = IsItemKind(kind) ? (Func<string, bool>)(k => k == kind) : KindFilter(kind);
            XElement ret = store.OfKind(kinds).FirstOrDefault(r => (string)r.Element(idName) == id);
            if (ret == null)
                throw new QbStatusException(3120, "Object \"" + id + "\" specified in the request cannot be found.");
            string editSequence = (string)mod.Element("EditSequence");
            if (editSequence != (string)ret.Element("EditSequence"))
                throw new QbStatusException(3200, "The provided edit sequence \"" + editSequence + "\" is out-of-date.");

            List<XElement> lineMods = mod.Elements().Where(e => e.Name.LocalName.EndsWith("LineMod", StringComparison.Ordinal)).ToList();
            if (lineMods.Count > 0)
            {
                // As in QuickBooks: once lines are sent in a Mod, the lines not sent are removed.
                string retLineName = lineMods[0].Name.LocalName.Substring(0, lineMods[0].Name.LocalName.Length - 3) + "Ret";
                List<XElement> oldLines = ret.Elements(retLineName).ToList();
                foreach (XElement old in oldLines) old.Remove();
                foreach (XElement lineMod in lineMods)
                {
                    string lineId = (string)lineMod.Element("TxnLineID");
                    XElement line = oldLines.FirstOrDefault(l => (string)l.Element("TxnLineID") == lineId);
                    if (line == null)
                    {
                        line = new XElement(retLineName, new XElement("TxnLineID", store.NewId().ToString("X", CultureInfo.InvariantCulture) + "-" + DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
                    }
                    foreach (XElement c in lineMod.Elements())
                        if (c.Name.LocalName != "TxnLineID")
                            Replace(line, ToRet(c));
                    if (lineMod.Element("Amount") == null && (lineMod.Element("Rate") != null || lineMod.Element("Cost") != null || lineMod.Element("Quantity") != null))
                        line.Elements("Amount").Remove();
                    ret.Add(line);
                }
            }
            foreach (XElement child in mod.Elements())
            {
                string n = child.Name.LocalName;
                if (n == idName || n == "EditSequence" || n.EndsWith("LineMod", StringComparison.Ordinal))
                    continue;
                Replace(ret, ToRet(child));
            }
            if (!IsTxn(kind) && mod.Element("Name") != null)
            {
                string fullName = (string)mod.Element("Name");
                XElement parent = ret.Element("ParentRef");
                if (parent != null && parent.Element("FullName") != null)
                    fullName = (string)parent.Element("FullName") + ":" + fullName;
                SetValue(ret, "FullName", fullName);
            }
            SetValue(ret, "TimeModified", Now());
            SetValue(ret, "EditSequence", NewEditSequence());
            ResolveRefs(ret);
            if (IsTxn(kind))
                ComputeTotals(kind, ret);
            return Status(new XElement(kind + "ModRs", new XElement(ret)), 0, "Info", "Status OK");
        }

        private static void Replace(XElement parent, XElement value)
        {
            XElement old = parent.Element(value.Name);
            if (old != null) old.ReplaceWith(value); else parent.Add(value);
        }

        #endregion

        #region Query

        private XElement QueryRequest(XElement rq, string kind)
        {
            string rsName = kind + "QueryRs";
            XAttribute iterator = rq.Attribute("iterator");
            List<XElement> found;
            int max = rq.Element("MaxReturned") != null ? (int)Dec(rq.Element("MaxReturned")) : int.MaxValue;
            if (iterator != null && iterator.Value == "Continue")
            {
                string iteratorId = (string)rq.Attribute("iteratorID");
                Queue<XElement> rest;
                if (iteratorId == null || !iterators.TryGetValue(iteratorId, out rest))
                    throw new QbStatusException(3170, "The iterator \"" + iteratorId + "\" is not valid.");
                found = Take(rest, max);
                XElement rs = Answer(rsName, found);
                rs.SetAttributeValue("iteratorRemainingCount", rest.Count);
                rs.SetAttributeValue("iteratorID", iteratorId);
                if (rest.Count == 0) iterators.Remove(iteratorId);
                return rs;
            }

            if (kind == "Company")
                return Answer(rsName, new List<XElement> { Company() });
            bool txn = IsTxn(kind);
            IEnumerable<XElement> rows = store.OfKind(KindFilter(kind));
            rows = txn ? FilterTxns(rq, rows) : FilterList(rq, rows);
            if (kind == "ListDeleted" || kind == "TxnDeleted")
            {
                string delType = kind == "ListDeleted" ? "ListDelType" : "TxnDelType";
                rows = rows.Where(r => rq.Elements(delType).Any(t => t.Value == (string)r.Element(delType)));
            }
            List<XElement> all = rows.Select(r => Shape(rq, r)).ToList();
            if (iterator != null && iterator.Value == "Start")
            {
                Queue<XElement> rest = new Queue<XElement>(all);
                found = Take(rest, max);
                string iteratorId = "{" + Guid.NewGuid().ToString() + "}";
                if (rest.Count > 0) iterators[iteratorId] = rest;
                XElement rs = Answer(rsName, found);
                rs.SetAttributeValue("iteratorRemainingCount", rest.Count);
                rs.SetAttributeValue("iteratorID", iteratorId);
                return rs;
            }
            // As in QuickBooks, an object asked for by its id or full name that does not exist is a warning naming it.
            XElement named = rq.Elements().FirstOrDefault(e => e.Name.LocalName == "ListID" || e.Name.LocalName == "TxnID" || e.Name.LocalName == "FullName");
            if (all.Count == 0 && named != null)
                return Status(new XElement(rsName), 500, "Warn", "The query request has not been fully completed. There was a required element (\"" + named.Value + "\") that could not be found in QuickBooks.");
            return Answer(rsName, all.Take(max).ToList());
        }

        /// <summary>The company file's information (kept once asked for).</summary>
        private XElement Company()
        {
            XElement company = store.OfKind(k => k == "Company").FirstOrDefault();
            if (company == null)
            {
                company = new XElement("CompanyRet", new XElement("IsSampleCompany", "false"), new XElement("CompanyName", companyName),
                    new XElement("LegalCompanyName", companyName), new XElement("Address"), new XElement("CompanyAddressForCustomer"));
                store.Add("Company", company);
            }
            return new XElement(company);
        }

        private static List<XElement> Take(Queue<XElement> rest, int max)
        {
            List<XElement> list = new List<XElement>();
            while (rest.Count > 0 && list.Count < max) list.Add(rest.Dequeue());
            return list;
        }

        private static XElement Answer(string rsName, List<XElement> found)
        {
            XElement rs = new XElement(rsName, found);
            return found.Count > 0
                ? Status(rs, 0, "Info", "Status OK")
                : Status(rs, 1, "Info", "A query request did not find a matching object in QuickBooks");
        }

        /// <summary>A copy of the record, without line items when IncludeLineItems is false and limited to IncludeRetElement names when given.</summary>
        private static XElement Shape(XElement rq, XElement record)
        {
            XElement copy = new XElement(record);
            // As in QuickBooks, transaction lines are returned only when IncludeLineItems is true.
            if ((string)rq.Element("IncludeLineItems") != "true" && IsTxnRet(copy))
                copy.Elements().Where(e => e.Name.LocalName.EndsWith("LineRet", StringComparison.Ordinal) || e.Name.LocalName.EndsWith("LineGroupRet", StringComparison.Ordinal)).Remove();
            List<string> include = rq.Elements("IncludeRetElement").Select(e => e.Value).ToList();
            if (include.Count > 0)
                copy.Elements().Where(e => !include.Contains(e.Name.LocalName)).Remove();
            return copy;
        }

        private static bool IsTxnRet(XElement ret)
        {
            return ret.Element("TxnID") != null;
        }

        private static IEnumerable<XElement> FilterList(XElement rq, IEnumerable<XElement> rows)
        {
            List<string> ids = rq.Elements("ListID").Select(e => e.Value).ToList();
            List<string> names = rq.Elements("FullName").Select(e => e.Value).ToList();
            if (ids.Count > 0)
                return rows.Where(r => ids.Contains((string)r.Element("ListID")));
            if (names.Count > 0)
                return rows.Where(r => names.Any(n => string.Equals(n, (string)r.Element("FullName"), StringComparison.OrdinalIgnoreCase)));
            string active = (string)rq.Element("ActiveStatus") ?? "ActiveOnly";
            if (active == "ActiveOnly") rows = rows.Where(r => (string)r.Element("IsActive") != "false");
            else if (active == "InactiveOnly") rows = rows.Where(r => (string)r.Element("IsActive") == "false");
            rows = FilterModified(rq, rows, rq);
            XElement nameFilter = rq.Element("NameFilter");
            if (nameFilter != null)
                rows = rows.Where(r => Matches((string)nameFilter.Element("MatchCriterion"), (string)r.Element("FullName"), (string)nameFilter.Element("Name")));
            XElement nameRange = rq.Element("NameRangeFilter");
            if (nameRange != null)
            {
                string from = (string)nameRange.Element("FromName"), to = (string)nameRange.Element("ToName");
                rows = rows.Where(r => (from == null || string.Compare((string)r.Element("FullName"), from, StringComparison.OrdinalIgnoreCase) >= 0)
                                    && (to == null || string.Compare((string)r.Element("FullName"), to, StringComparison.OrdinalIgnoreCase) <= 0));
            }
            return rows;
        }

        private static IEnumerable<XElement> FilterTxns(XElement rq, IEnumerable<XElement> rows)
        {
            List<string> ids = rq.Elements("TxnID").Select(e => e.Value).ToList();
            List<string> refs = rq.Elements("RefNumber").Select(e => e.Value).ToList();
            if (ids.Count > 0)
                return rows.Where(r => ids.Contains((string)r.Element("TxnID")));
            if (refs.Count > 0)
                return rows.Where(r => refs.Contains((string)r.Element("RefNumber")));
            rows = FilterModified(rq, rows, rq.Element("ModifiedDateRangeFilter"));
            XElement dates = rq.Element("TxnDateRangeFilter");
            if (dates != null)
            {
                string from = (string)dates.Element("FromTxnDate"), to = (string)dates.Element("ToTxnDate");
                rows = rows.Where(r => (from == null || string.CompareOrdinal((string)r.Element("TxnDate"), from) >= 0)
                                    && (to == null || string.CompareOrdinal((string)r.Element("TxnDate"), to) <= 0));
            }
            XElement entity = rq.Element("EntityFilter");
            if (entity != null)
            {
                string listId = (string)entity.Element("ListID"), fullName = (string)entity.Element("FullName");
                rows = rows.Where(r =>
                {
                    XElement reference = r.Elements().FirstOrDefault(e => e.Name.LocalName == "CustomerRef" || e.Name.LocalName == "VendorRef" || e.Name.LocalName == "EntityRef" || e.Name.LocalName == "PayeeEntityRef");
                    if (reference == null) return false;
                    return listId != null ? (string)reference.Element("ListID") == listId
                                          : string.Equals((string)reference.Element("FullName"), fullName, StringComparison.OrdinalIgnoreCase);
                });
            }
            XElement refFilter = rq.Element("RefNumberFilter");
            if (refFilter != null)
                rows = rows.Where(r => Matches((string)refFilter.Element("MatchCriterion"), (string)r.Element("RefNumber"), (string)refFilter.Element("RefNumber")));
            string paid = (string)rq.Element("PaidStatus");
            if (paid == "PaidOnly") rows = rows.Where(r => (string)r.Element("IsPaid") == "true");
            else if (paid == "NotPaidOnly") rows = rows.Where(r => (string)r.Element("IsPaid") != "true");
            return rows;
        }

        private static IEnumerable<XElement> FilterModified(XElement rq, IEnumerable<XElement> rows, XElement holder)
        {
            if (holder == null) return rows;
            string from = (string)holder.Element("FromModifiedDate"), to = (string)holder.Element("ToModifiedDate");
            DateTime f, t;
            bool hasFrom = from != null && DateTime.TryParse(from, CultureInfo.InvariantCulture, DateTimeStyles.None, out f);
            bool hasTo = to != null && DateTime.TryParse(to, CultureInfo.InvariantCulture, DateTimeStyles.None, out t);
            if (!hasFrom && !hasTo) return rows;
            DateTime fromDate = hasFrom ? DateTime.Parse(from, CultureInfo.InvariantCulture) : DateTime.MinValue;
            DateTime toDate = hasTo ? DateTime.Parse(to, CultureInfo.InvariantCulture) : DateTime.MaxValue;
            return rows.Where(r =>
            {
                DateTime m = DateTime.Parse((string)r.Element("TimeModified"), CultureInfo.InvariantCulture);
                return m >= fromDate && m <= toDate;
            });
        }

        private static bool Matches(string criterion, string value, string pattern)
        {
            value = value ?? "";
            pattern = pattern ?? "";
            switch (criterion)
            {
                case "StartsWith": return value.StartsWith(pattern, StringComparison.OrdinalIgnoreCase);
                case "EndsWith": return value.EndsWith(pattern, StringComparison.OrdinalIgnoreCase);
                default: return value.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        #endregion

        #region Del

        private XElement DelRequest(XElement rq, bool txn)
        {
            string kind = (string)rq.Element(txn ? "TxnDelType" : "ListDelType");
            string idName = txn ? "TxnID" : "ListID";
            string id = (string)rq.Element(idName);
            XElement ret = store.OfKind(k => k == kind).FirstOrDefault(r => (string)r.Element(idName) == id);
            if (ret == null)
                throw new QbStatusException(3120, "Object \"" + id + "\" specified in the request cannot be found.");
            store.Remove(ret);
            XElement rs = new XElement(txn ? "TxnDelRs" : "ListDelRs",
                new XElement(txn ? "TxnDelType" : "ListDelType", kind), new XElement(idName, id), new XElement("TimeDeleted", Now()));
            if (!txn) rs.Add(new XElement("FullName", (string)ret.Element("FullName")));
            // The deleted record is kept for ListDeletedQuery/TxnDeletedQuery, as QuickBooks does.
            store.Add(txn ? "TxnDeleted" : "ListDeleted", new XElement(txn ? "TxnDeletedRet" : "ListDeletedRet", rs.Elements()));
            return Status(rs, 0, "Info", "Status OK");
        }

        #endregion
    }
}
