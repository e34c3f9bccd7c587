/*
 * Shared logic for statement charge requests: the input and output spec strings for the rsb:info
 * block, copying named inputs onto an InvoiceRecord, applying custom fields, and writing response
 * fields back as outputs. The subclass calls ApplyInputs and LogRequest before sending, then
 * ApplyCustomFields and WriteAllRows after the Add succeeds. Output writing flows from
 * WriteAllRows to WriteRows to WritePage to WriteFields, each step supplying a default for the
 * next, and WritePage pushes exactly one item. Logging happens only when a logfile input is given.
 */
using System;
using System.Linq;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    class StatementChargeRequestBase : QbXmlBuilder
    {
        /// <summary>
        /// Each output named here is set by WriteFields under the same key. The custom field
        /// outputs come from the shared spec appended at the end, so this string must be
        /// initialised after QbXmlBuilder.CustomFieldOutputSpec has its value.
        /// </summary>
        public static String StatementOutputFieldSpec = "<output name=id                          desc='The unique identifier for this statement charge.'/>"
                                 + "<output name=txnnumber                   desc='The transaction number.'/>"
                                 + "<output name=referencenumber             desc='The transaction reference number.'/>"
                                 + "<output name=customername                desc='The name of the customer on the statement charge.'/>"
                                 + "<output name=customerid                  desc='The id of the customer on the statement charge.'/>"
                                 + "<output name=date                        desc='The date of the transaction.'/>"
                                 + "<output name=itemname                    desc='The item name.'/>"
                                 + "<output name=itemid                      desc='The item identifier.'/>"
                                 + "<output name=quantity                    desc='Quantity in stock for this inventory item.'/>"
                                 + "<output name=unitofmeasure               desc='Unit of measure describing the Quantity.'/>"
                                 + "<output name=rate                        desc='The unit rate charged for this item.'/>"
                                 + "<output name=amount                      desc='Total amount for this item.'/>"
                                 + "<output name=balance                     desc='The unpaid amount for this statement charge.'/>"
                                 + "<output name=description                 desc='A textual description for the statement charge.'/>"
                                 + "<output name=accountsreceivable          desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>"
                                 + "<output name=accountsreceivableid        desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>"
                                 + "<output name=class                       desc='A reference to the class of transaction.'/>"
                                 + "<output name=classid                     desc='A reference to the class of transaction.'/>"
                                 + "<output name=billeddate                  desc='Date when the customer was billed.'/>"
                                 + "<output name=duedate                     desc='Date when the payment is due.'/>"
                                 + "<output name=ispaid                      desc='Indicates whether this statement charge has been paid.'/>"
                                 + "<output name=timecreated                 desc='The time the statement charge was created.'/>"
                                 + "<output name=timemodified                desc='The time the statement charge was modified.'/>"
                                 + QbXmlBuilder.CustomFieldOutputSpec;

        /// <summary>
        /// Virtual, so a subclass can supply a different input list. The names here are exactly the
        /// keys ApplyInputs reads, so a new input needs an entry in both places.
        /// </summary>
        protected internal virtual String GetStatementInputFieldSpec()
        {
            String _return = ""
                + "<input name=referencenumber             desc='The transaction reference number.'/>"
                + "<input name=customername                desc='The name of the customer on the statement charge.'/>"
                + "<input name=customerid                  desc='The id of the customer on the statement charge.'/>"
                + "<input name=date                        desc='The date of the transaction.'/>"
                + "<input name=itemname                    desc='The item name.'/>"
                + "<input name=itemid                      desc='The item identifier.'/>"
                + "<input name=quantity                    desc='Quantity in stock for this inventory item.'/>"
                + "<input name=unitofmeasure               desc='Unit of measure describing the Quantity.'/>"
                + "<input name=rate                        desc='The unit rate charged for this item.'/>"
                + "<input name=amount                      desc='Total amount for this item.'/>"
                + "<input name=description                 desc='A textual description for the statement charge.'/>"
                + "<input name=accountsreceivable          desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>"
                + "<input name=accountsreceivableid        desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>"
                + "<input name=class                       desc='A reference to the class of transaction.'/>"
                + "<input name=classid                     desc='A reference to the class of transaction.'/>"
                + "<input name=billeddate                  desc='Date when the customer was billed.'/>"
                + "<input name=duedate                     desc='Date when the payment is due.'/>";
            return _return;
        }

        /// <summary>
        /// Each input is copied only when GetInput returns non-null. An absent input therefore
        /// leaves the record's value untouched, while an empty string is still passed to the
        /// setter. Both customer name and id are copied when both are given; nothing here chooses
        /// between them. Any failure is wrapped in AdapterException.
        /// </summary>
        protected internal void ApplyInputs(RequestContext3 context, InvoiceRecord charge)
        {
            try
            {
                String val;
                int dotIndex;

                if (context.GetInput("referencenumber") != null)
                {
                    charge.SetReferenceNumber(context.GetInput("referencenumber"));
                }
                if (context.GetInput("customername") != null)
                {
                    charge.SetCustomerName(context.GetInput("customername"));
                }
                if (context.GetInput("customerid") != null)
                {
                    charge.SetCustomerId(context.GetInput("customerid"));
                }
                if (context.GetInput("date") != null)
                {
                    charge.SetTransactionDate(context.GetInput("date"));
                }
                if (context.GetInput("itemname") != null)
                {
                    charge.SetItemName(context.GetInput("itemname"));
                }
                if (context.GetInput("itemid") != null)
                {
                    charge.SetItemId(context.GetInput("itemid"));
                }
                if (context.GetInput("quantity") != null)
                {
                    charge.SetQuantity(context.GetInput("quantity"));
                }
                if (context.GetInput("customerid") != null)
                {
                    charge.SetCustomerId(context.GetInput("customerid"));
                }
                if (context.GetInput("unitofmeasure") != null)
                {
                    // Unit of measure has no setter here. It is passed as a Config string of the
                    // form UnitOfMeasure=value, and WriteFields reads it back through Config with
                    // the same key.
                    charge.Config("UnitOfMeasure=" + context.GetInput("unitofmeasure"));
                }
                if (context.GetInput("rate") != null)
                {
                    charge.SetRate(context.GetInput("rate"));
                }
                if (context.GetInput("amount") != null)
                {
                    val = context.GetInput("amount");
                    // Pads the amount to two decimal places. The separator is whichever of the
                    // last '.' and the last ',' comes later. "12" becomes "12.00", "12." becomes
                    // "12.00", "12.5" becomes "12.50", and "1.234,5" becomes "1.234,50" because
                    // its comma is later than its dot.
                    dotIndex = val.LastIndexOf(".");
                    if (val.LastIndexOf(",") > dotIndex) dotIndex = val.LastIndexOf(",");
                    // Values with two or more digits after the separator, such as "12.345", match
                    // none of the branches and pass unchanged. No rounding or number parsing is
                    // done; only text is appended.
                    if (dotIndex == -1)
                    {
                        val = val + ".00";
                    }
                    else if (dotIndex == val.Length - 1)
                    {
                        val = val + "00";
                    }
                    else if (dotIndex == val.Length - 2)
                    {
                        val = val + "0";
                    }
                    charge.SetAmount(val);
                }
                if (context.GetInput("description") != null)
                {
                    charge.SetDescription(context.GetInput("description"));
                }
                if (context.GetInput("accountsreceivable") != null)
                {
                    charge.SetAccountsReceivableName(context.GetInput("accountsreceivable"));
                }
                if (context.GetInput("accountsreceivableid") != null)
                {
                    charge.SetAccountsReceivableId(context.GetInput("accountsreceivableid"));
                }
                if (context.GetInput("class") != null)
                {
                    charge.SetClassName(context.GetInput("class"));
                }
                if (context.GetInput("classid") != null)
                {
                    charge.SetClassId(context.GetInput("classid"));
                }
                if (context.GetInput("billeddate") != null)
                {
                    charge.SetBilledDate(context.GetInput("billeddate"));
                }
                if (context.GetInput("duedate") != null)
                {
                    charge.SetDueDate(context.GetInput("duedate"));
                }
            }
            catch (Exception e)
            {
                throw new AdapterException(e);
            }
        }

        /// <summary>
        /// Custom fields arrive as repeated inputs matched by position: the customfield_name at
        /// index i pairs with the customfield_value at index i. The record's transaction id is read
        /// here, so this must run after Add.
        /// </summary>
        protected internal void ApplyCustomFields(RequestContext3 context, InvoiceRecord charge)
        {
            int customFieldsCount = context.GetInputCount("customfield_name");
            bool customFieldsFound = false;

            charge.Config("IncludeRetElements=TxnID,EditSequence,DataExtRet");

            // When at least one name input exists, UpdateCustomFields is called with the
            // transaction id before the loop sets any field.
            if (customFieldsCount > 0)
                charge.UpdateCustomFields(charge.GetTxnId());

            for (int i = 0; i < customFieldsCount; i++)
            {
                //get name and value from the xml
                String name = context.GetInputAt("customfield_name", i);
                // A blank name skips that index entirely. A missing value for a named field is
                // sent as an empty string. For example, names "a" and "" set only field a.
                if (!StringHelpers.IsNullOrEmpty(name))
                {
                    String value = context.GetInputAt("customfield_value", i);
                    value = value != null ? value : "";

                    charge.SetCustomField(name, value);

                    customFieldsFound = true;
                }
            }
            // The closing update is sent only when at least one named field was set in the loop.
            if (customFieldsFound) charge.UpdateCustomFields(charge.GetTxnId());
        }

        /// <summary>
        /// Passes a freshly constructed filter. When its Count() is zero, WriteFields emits every
        /// field.
        /// </summary>
        protected internal void WriteAllRows(RequestContext3 context, InvoiceRecord charge)
        {
            this.WriteRows(context, charge, new FieldFilter<String>());
        }

        protected internal void WriteRows(RequestContext3 context, InvoiceRecord charge, FieldFilter<String> fields)
        {
            // The empty string becomes the rows@next output of this single page.
            WritePage(context, charge, "", fields);
        }

        /// <summary>
        /// Logs the response, writes the filtered fields, sets rows@next to the given value, and
        /// only then pushes, so all outputs of the charge end up in one item. Failures are wrapped
        /// in AdapterException.
        /// </summary>
        protected internal void WritePage(RequestContext3 context, InvoiceRecord charge, String rows, FieldFilter<String> fields)
        {

            try
            {
                LogResponse(context, charge);

                WriteFields(context, charge, fields);
                context.SetOutput("rows@next", rows);
                context.PushItem();
            }
            catch (Exception e)
            {
                throw new AdapterException(e);
            }
        }

        protected internal void WriteFields(RequestContext3 context, InvoiceRecord charge, FieldFilter<String> fields)
        {
            // An empty filter (size 0) selects every field. Otherwise only fields whose key is in
            // the filter are written. Reference keys such as CustomerRef, ItemRef, ARAccountRef
            // and ClassRef each write both an id and a name output.
            int size = fields.Count();

            LogResponse(context, charge);

            /* fields */
            if (size == 0 || fields.Contains("TxnID"))
            {
                context.SetOutput("id", charge.GetTxnId());
            }
            if (size == 0 || fields.Contains("TxnNumber"))
            {
                // Transaction number, unit of measure, edit sequence, and the created and modified
                // times are read through Config rather than through getters.
                context.SetOutput("txnnumber", charge.Config("TransactionNumber"));
            }
            if (size == 0 || fields.Contains("RefNumber"))
            {
                context.SetOutput("referencenumber", charge.GetReferenceNumber());
            }
            if (size == 0 || fields.Contains("CustomerRef"))
            {
                context.SetOutput("customerid", charge.GetCustomerId());
                context.SetOutput("customername", charge.GetCustomerName());
            }
            if (size == 0 || fields.Contains("TxnDate"))
            {
                context.SetOutput("date", charge.GetTransactionDate());
            }
            if (size == 0 || fields.Contains("ItemRef"))
            {
                context.SetOutput("itemid", charge.GetItemId());
                context.SetOutput("itemname", charge.GetItemName());
            }
            if (size == 0 || fields.Contains("Quantity"))
            {
                context.SetOutput("quantity", charge.GetQuantity());
            }
            if (size == 0 || fields.Contains("UnitOfMeasure"))
            {
                context.SetOutput("unitofmeasure", charge.Config("UnitOfMeasure"));
            }
            if (size == 0 || fields.Contains("Rate"))
            {
                context.SetOutput("rate", charge.GetRate());
            }
            if (size == 0 || fields.Contains("Amount"))
            {
                context.SetOutput("amount", charge.GetAmount());
            }
            if (size == 0 || fields.Contains("BalanceRemaining"))
            {
                context.SetOutput("balance", charge.GetBalance());
            }
            if (size == 0 || fields.Contains("Desc"))
            {
                context.SetOutput("description", charge.GetDescription());
            }
            if (size == 0 || fields.Contains("ARAccountRef"))
            {
                context.SetOutput("accountsreceivableid", charge.GetAccountsReceivableId());
                context.SetOutput("accountsreceivable", charge.GetAccountsReceivableName());
            }
            if (size == 0 || fields.Contains("ClassRef"))
            {
                context.SetOutput("classid", charge.GetClassId());
                context.SetOutput("class", charge.GetClassName());
            }
            if (size == 0 || fields.Contains("BilledDate"))
            {
                context.SetOutput("billeddate", charge.GetBilledDate());
            }
            if (size == 0 || fields.Contains("DueDate"))
            {
                context.SetOutput("duedate", charge.GetDueDate());
            }
            if (size == 0 || fields.Contains("IsPaid"))
            {
                // IsPaid is turned into output text by concatenating it with an empty string.
                context.SetOutput("ispaid", charge.IsPaid() + "");
            }
            if (size == 0 || fields.Contains("EditSequence"))
            {
                context.SetOutput("editsequence", charge.Config("EditSequence"));
            }
            if (size == 0 || fields.Contains("TimeCreated"))
            {
                context.SetOutput("timecreated", charge.Config("TimeCreated"));
            }
            if (size == 0 || fields.Contains("TimeModified"))
            {
                context.SetOutput("timemodified", charge.Config("TimeModified"));
            }

            // Custom field outputs are taken from the raw response XML after the fixed fields are
            // set.
            SetCustomFieldValues(context, charge.GetResponseXml());
        }

        /// <summary>
        /// Mode 1 labels the XML as an Update request, mode 0 as an Add request, and any other mode
        /// logs only the type name. StatementChargeRequest returns 0, so its log entry reads "Add
        /// request:" followed by the request XML. Nothing is logged when logfile is empty or
        /// absent.
        /// </summary>
        protected internal void LogRequest(RequestContext3 context, InvoiceRecord charge)
        {
            /* save request (log it) */
            String logfile = context.GetInput("logfile");
            if (!StringHelpers.IsNullOrEmpty(logfile))
            {
                String str = "";
                if (GetQbxmlMode() == 1)
                {
                    str += "Update request:\r\n" + charge.GetRequestXml() + "\r\n";
                }
                else if (GetQbxmlMode() == 0)
                {
                    str += "Add request:\r\n" + charge.GetRequestXml() + "\r\n";
                }
                else
                {
                    str += StringHelpers.GetTypeName(this) + " request sent\r\n";
                }
                LogManager.GetLogger(logfile).Log(3, "\r\n" + str);
            }
        }

        /// <summary>
        /// Logs the response XML only when a logfile input is non-empty. WritePage and WriteFields
        /// both call it.
        /// </summary>
        protected internal void LogResponse(RequestContext3 context, InvoiceRecord charge)
        {
            /* save response (log it) */
            String logfile = context.GetInput("logfile");
            if (!StringHelpers.IsNullOrEmpty(logfile))
            {
                LogManager.GetLogger(logfile).Log(3, "\r\nResponse:\r\n" + charge.GetResponseXml());
            }
        }
    }
} // namespace QuickBooksConnector
