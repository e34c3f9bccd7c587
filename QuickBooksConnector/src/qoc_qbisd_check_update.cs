/*
 * Turns named input values into QuickBooks modify requests for fourteen record types, one IRequest
 * class per type, and describes each request's inputs and outputs as an rsb:info spec. Most
 * Process methods create a type-specific request object, apply connection settings to it, reject a
 * missing id with error 500, forward includeretelements and the id, and then fill type fields
 * through base-class helpers. In most classes the remaining steps run in a fixed order:
 * LogRequest, a call on the request object, custom fields, then the base class's output step. This
 * means logging sees the filled request, and output comes after that call. BuildSpec concatenates
 * XML fragments into the spec text, and every GetQbxmlMode override returns 1.
 */
using System;

namespace QuickBooksConnector
{
  /// <summary>
  /// Updates a Check in QuickBooks.
  /// </summary>
  internal class CheckUpdateRequest : CheckRequestBuilder, IRequest
  {
    /// <summary>
    /// Checks the qbxmlversion input against a 6.0 minimum before anything else, so a request with
    /// an older version fails before connection settings or the id are touched.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      // One CheckDeleteRequest instance is created here and passed to every later step, so all
      // helpers write into the same request.
      CheckDeleteRequest opts = new CheckDeleteRequest();

      var qbxmlversion = prop.jq("qbxmlversion");
      CheckMinimumQbxmlVersion(qbxmlversion, 6.0);

      ApplyConnectionSettingsToCheckDelete(prop, opts);
      var id = prop.jq("id");
      // The id counts as present only when it is non-null and not the empty string; a
      // whitespace-only id passes this test.
      var required = id != null && !id.Equals("");
      if (!required)
      {
        // The error carries code 500, and the record type, here Check, fills the {0} slot of the
        // message.
        throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "Check" });
      }
      // includeretelements is forwarded only when StringHelpers.mj returns false for it, as the
      // text "IncludeRetElements=" followed by the raw input; an input of TxnID, for example,
      // yields IncludeRetElements=TxnID.
      required = StringHelpers.mj(prop.jq("includeretelements"));
      if (!(required))
      {
        opts.KL("IncludeRetElements=" + prop.jq("includeretelements"));
      }
      // The id reaches opts.KG only after the presence test above has passed.
      opts.KG(id);

      ApplyCheckFields(prop, opts);

      // LogRequest runs after ApplyCheckFields and before opts.qH, so the logged request already
      // holds the id and check fields; custom fields are applied only after the qH call.
      LogRequest(prop, opts);
      opts.qH();

      ApplyCustomFields(prop, opts);

      // ApplyCheckFieldsAll is the last step and receives the same opts instance.
      ApplyCheckFieldsAll(prop, opts);
    }

    /// <summary>
    /// Hands each fragment to g.XI in order and returns g.ToString(): the rsb:info opening tag, the
    /// namespace, connection and log inputs, the specific inputs, the check, expense and item input
    /// and output specs, and finally the closing tag.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                    desc='Updates a Check in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      // Connection and log inputs are combined here instead of CommonInputSpec, and qbxmlversion
      // is declared on its own with a default of 6.0, matching the minimum checked in Process.
      g.XI(QbXmlBuilder.ConnectionInputSpec + QbXmlBuilder.LogInputSpec);
      g.XI("<input name=qbxmlversion     desc='The version of QBXML used.  It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 6.0.'  def='6.0' />");
      g.XI("<input name=id               desc='The Check ID. The Check must exist in QuickBooks.' required=true/>");
      // outputitem defaults to transaction and lists transaction, lineitem and expenseitem as its
      // values.
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem'/>");
      // For checks, the listed deleteabsentlines entries are CheckLineItems and CheckExpenseItems.
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: CheckLineItems, CheckExpenseItems.' />");
      g.XI(CheckInputSpec());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(ExpenseInputSpec());
      g.XI(ItemInputSpec());
      g.XI(CheckRequestBuilder.CheckOutputSpec);
      g.XI(CheckRequestBuilder.ExpenseOutputSpec);
      g.XI(CheckRequestBuilder.ItemOutputSpec);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    /// <summary>
    /// Every class here overrides this with the constant 1.
    /// </summary>
    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a credit card charge in QuickBooks.
  /// </summary>
  internal class CreditCardChargeUpdateRequest : TransactionFieldMapper, IRequest
  {
    /// <summary>
    /// The whole body runs inside one try block, so any exception, including the missing-id error
    /// from ErrorFactory, reaches the caller wrapped in AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      CreditCardChargeDeleteRequest opts = new CreditCardChargeDeleteRequest();
      try
      {
        ApplyConnectionSettingsToCreditCardChargeDelete(prop, opts);
        var id = prop.jq("id");
        // Same presence test as for checks: null or "" fails, and any other string, even
        // whitespace, passes.
        var required = id != null && !id.Equals("");
        if (!required)
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "CreditCardCharge" });
        }
        required = StringHelpers.mj(prop.jq("includeretelements"));
        if (!(required))
        {
          opts.Hr("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        // The id goes to opts.Hm only after the check above has passed.
        opts.Hm(id);

        MapRequestToTransaction(prop, opts);

        // LogRequest sees the request after MapRequestToTransaction has filled it and before
        // opts.NZ is called; MapCustomFields and WriteOutput follow that call.
        LogRequest(prop, opts);
        opts.NZ();

        MapCustomFields(prop, opts);

        WriteOutput(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }


    /// <summary>
    /// Uses CommonInputSpec for the shared inputs, then adds the required id, outputitem,
    /// deleteabsentlines and the transaction input and output field lists.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                   desc='Updates a Credit card charge in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id              desc='The CCCharge ID. The CCCharge must exist in QuickBooks.' required=true/>");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem'/>");
      // For credit card charges, the listed deleteabsentlines entries are
      // CreditCardChargeLineItems and CreditCardChargeExpenseItems.
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: CreditCardChargeLineItems, CreditCardChargeExpenseItems.' />");
      g.XI(TransactionInputFields());
      g.XI(TransactionFieldMapper.TransactionOutputFields);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a credit card credit in QuickBooks.
  /// </summary>
  internal class CreditCardCreditUpdateRequest : TransactionHandler, IRequest
  {
    /// <summary>
    /// Follows the same steps as the credit card charge update, but on a
    /// CreditCardCreditDeleteRequest; any failure is rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      CreditCardCreditDeleteRequest opts = new CreditCardCreditDeleteRequest();
      try
      {
        // Connection settings go onto opts before the id is validated, so they are in place even
        // when the missing-id error is raised.
        ApplyConnectionSettingsToCreditCardCreditDelete(prop, opts);
        var id = prop.jq("id");
        var required = id != null && !id.Equals("");
        if (!required)
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "CreditCardCredit" });
        }
        required = StringHelpers.mj(prop.jq("includeretelements"));
        if (!(required))
        {
          opts.wU("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        opts.wy(id);

        // Transaction fields are applied before logging; custom fields and WriteOutput run only
        // after opts.wY.
        ApplyTransactionFields(prop, opts);

        LogRequest(prop, opts);
        opts.wY();

        ApplyCustomFields(prop, opts);

        WriteOutput(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }


    /// <summary>
    /// Declares the same shape of inputs as the charge spec, with CreditCardCreditLineItems and
    /// CreditCardCreditExpenseItems as the listed deleteabsentlines entries.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                   desc='Updates a Credit card credit in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id              desc='The CCCredit ID. The CCCredit must exist in QuickBooks.' required=true/>");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem'/>");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: CreditCardCreditLineItems, CreditCardCreditExpenseItems.' />");
      g.XI(TransactionInputSpec());
      g.XI(TransactionHandler.TransactionOutputSpec);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a Credit Memo from QuickBooks. Not supported when using QuickBooks Online Edition.
  /// </summary>
  internal class CreditMemoUpdateRequest : CreditMemoMapper, IRequest
  {
    /// <summary>
    /// Only applies connection settings to a LineItemQuery and delegates to CrditMmoEidt; an
    /// exception from either step is rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      LineItemQuery opts = new LineItemQuery();
      try
      {
        ApplyConnectionSettingsToLineItemQuery(prop, opts);
        this.CrditMmoEidt(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }


    /// <summary>
    /// Besides the common inputs and the required id, declares customername, customerid,
    /// deleteabsentlines for CreditMemoLineItems, and an outputitem that also accepts linkedtxn.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                 desc='Updates a Credit Memo from QuickBooks. Not supported when using QuickBooks Online Edition.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id            desc='The credit memo ID. The credit memo must exist in QuickBooks.' required=true/>");
      g.XI("<input name=customername  desc='New customer name this Credit Memo is to be recorded under.'/>");
      g.XI("<input name=customerid    desc='New customer id this Credit Memo is to be recorded under.'/>");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: CreditMemoLineItems.' />");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
      g.XI(BuildHeaderInputFields());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(CreditMemoMapper.AllOutputFields);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    /// <summary>
    /// Runs the credit memo update on a LineItemQuery that must already carry connection settings.
    /// Here includeretelements is forwarded before the id is validated, and the id test is
    /// StringHelpers.mj instead of a null-or-empty check.
    /// </summary>
    internal void CrditMmoEidt(RequestContext3 prop, LineItemQuery opts)
    {
      bool required;
      required = StringHelpers.mj(prop.jq("includeretelements"));
      if (!(required))
      {
        opts.SO("IncludeRetElements=" + prop.jq("includeretelements"));
      }

      // The error is raised when StringHelpers.mj returns true for the id; otherwise the id is
      // read again from prop and passed to opts.SU.
      required = StringHelpers.mj(prop.jq("id"));
      if (!(required))
      {
        opts.SU(prop.jq("id"));
      }
      else
      {
        throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "CreditMemo" });
      }

      // Header fields and then line items are populated before logging, so the log shows both;
      // PopulateCustomFields and ReadResponse run only after opts.ls.
      PopulateHeaderFields(prop, opts);
      PopulateLineItems(prop, opts);
      LogRequest(prop, opts);

      opts.ls();

      PopulateCustomFields(prop, opts);
      ReadResponse(prop, opts);
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a Customer in QuickBooks.
  /// </summary>
  internal class CustomerUpdateRequest : CustomerRequestHandler, IRequest
  {
    /// <summary>
    /// Applies connection settings to an AddMessageBuilder and delegates to CustomerUpdate;
    /// failures are rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      AddMessageBuilder opts = new AddMessageBuilder();
      try
      {
        this.ApplyConnectionSettingsToAddMessage(prop, opts);
        this.CustomerUpdate(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }


    /// <summary>
    /// Besides the common inputs and the required id, declares an optional editsequence,
    /// includejobs with values FALSE and TRUE, name, deleteabsentlines for
    /// CustomerShippingAddresses, and an outputitem defaulting to entity.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                   desc='Updates a Customer in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id              desc='The customer ID. The customer must exist in QuickBooks Customer list.' required=true/>");
      g.XI("<input name='includejobs'   desc='Whether or not to include jobs among the results.' values='FALSE,TRUE' />");
      g.XI("<input name=editsequence    desc='Quickbooks assigned value used for versioning. If set, the request will only be accepted if the editsequence is current, preventing the op from overwriting data entered by another user since the editsequence was last obtained. If not set, changes entered here will overwrite any conflicting data.' required=false/>");
      g.XI("<input name=name            desc='The name of the customer.' />");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: CustomerShippingAddresses.' />");
      g.XI("<input name='outputitem'    desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,shipto,note,contact'/>");
      g.XI(this.GetInputFieldDefinitions());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(CustomerRequestHandler.OutputFieldDefinitions);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    /// <summary>
    /// The id is validated before anything is written to opts. Then includeretelements and the id
    /// are set, followed by the customer fields, ship-to addresses, contacts and additional notes,
    /// in that order.
    /// </summary>
    private void CustomerUpdate(RequestContext3 prop, AddMessageBuilder opts)
    {
      try
      {
        var id = prop.jq("id");
        // required is the negation of StringHelpers.mj(id), so the error is raised exactly when mj
        // returns true.
        bool required = !StringHelpers.mj(id);
        if (!required)
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "Customer" });
        }
        required = StringHelpers.mj(prop.jq("includeretelements"));
        if (!(required))
        {
          opts.QC("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        opts.QZ(prop.jq("id"));
        FillCustomerRequest(prop, opts);
        ApplyShipToAddresses(prop, opts);
        ApplyContacts(prop, opts);
        this.ApplyAdditionalNotes(prop, opts);
        // The billing and shipping bases are whatever opts.T() and opts.QX() return after all the
        // field helpers above have run, and the built strings go to opts.E and opts.QS; moving
        // these lines earlier would change the base passed to BuildAddressString.
        opts.E(this.BuildAddressString(prop, "billing", opts.T()));
        opts.QS(this.BuildAddressString(prop, "shipping", opts.QX()));
        // Logging, opts.HF, custom fields and ProcessResponse follow in the same order as in the
        // other update classes.
        LogRequest(prop, opts);
        opts.HF();
        ApplyCustomFields(prop, opts);
        ProcessResponse(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a Deposit in QuickBooks.
  /// </summary>
  internal class DepositUpdateRequest : DepositRequestBase, IRequest
  {
    /// <summary>
    /// Checks qbxmlversion against a 7.0 minimum first, so a request with an older version fails
    /// before the id is examined.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      DepositMessageBuilder opts = new DepositMessageBuilder();
      var qbxmlversion = prop.jq("qbxmlversion");
      this.CheckMinimumQbxmlVersion(qbxmlversion, 7.0);
      ApplyConnectionSettingsToDepositMessage(prop, opts);
      var id = prop.jq("id");
      // Null or "" fails this test; whitespace passes.
      var required = id != null && !id.Equals("");
      if (!required)
      {
        throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "Deposit" });
      }
      required = StringHelpers.mj(prop.jq("includeretelements"));
      if (!(required))
      {
        opts.rU("IncludeRetElements=" + prop.jq("includeretelements"));
      }
      // The validated id goes to opts.rj, and ApplyDepositHeader fills the header before logging;
      // custom fields and ProcessResponse run after opts.wj.
      opts.rj(id);

      ApplyDepositHeader(prop, opts);

      this.LogRequest(prop, opts);

      opts.wj();

      ApplyCustomFields(prop, opts);

      ProcessResponse(prop, opts);
    }

    /// <summary>
    /// Declares qbxmlversion with a default of 7.0, matching the minimum in Process, plus the cash
    /// back and deposit item inputs and the header and line item outputs.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                   desc='Updates a Deposit in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.ConnectionInputSpec + QbXmlBuilder.LogInputSpec);
      g.XI("<input name=qbxmlversion    desc='The version of QBXML used.  It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 7.0.'  def='7.0' />");
      g.XI("<input name=id              desc='The Deposit ID. The Deposit must exist in QuickBooks.' required=true/>");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: DepositLineItems.' />");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
      g.XI(GetCashBackInputs());
      g.XI(GetDepositItemInputs());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(DepositRequestBase.HeaderOutputs);
      g.XI(DepositRequestBase.LineItemOutputs);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a Employee in QuickBooks.
  /// </summary>
  internal class EmployeeUpdateRequest : EmployeeMessageHandler, IRequest
  {
    /// <summary>
    /// includeretelements is forwarded first. Then the id is tested with StringHelpers.mj: error
    /// 500 when it returns true, and opts.ws otherwise.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      EmployeeRecord opts = new EmployeeRecord();
      try
      {
        ApplyConnectionSettingsToEmployee(prop, opts);
        var required = StringHelpers.mj(prop.jq("includeretelements"));
        if (!(required))
        {
          opts.Kz("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        required = StringHelpers.mj(prop.jq("id"));
        if (!(required))
        {
          opts.ws(prop.jq("id"));
        }
        else
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "Employee" });
        }
        // Request fields are applied before logging, and ApplyCustomFields and ProcessWithDefaults
        // run only after opts.Mf.
        ApplyRequestFields(prop, opts);
        this.LogRequest(prop, opts);

        opts.Mf();

        this.ApplyCustomFields(prop, opts);

        ProcessWithDefaults(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    /// <summary>
    /// For employees, outputitem defaults to entity and lists entity and earnings as its values.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info            desc='Updates a Employee in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id       desc='The Employee ID. The employee must exist in QuickBooks Employee list.' required=true/>");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,earnings'/>");
      g.XI(GetInputSpec());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(EmployeeMessageHandler.OutputSpec);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates an Estimate in QuickBooks. Not supported when using QuickBooks Online Edition.
  /// </summary>
  internal class EstimateUpdateRequest : EstimateRequestBuilder, IRequest
  {
    /// <summary>
    /// Applies connection settings to the EstimateDeleteRequest and delegates to parseEstimateEdit;
    /// any exception is rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      EstimateDeleteRequest opts = new EstimateDeleteRequest();
      try
      {
        ApplyConnectionSettingsToEstimateDelete(prop, opts);
        this.parseEstimateEdit(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    /// <summary>
    /// Declares customername and customerid as optional inputs next to the required id, with
    /// EstimateLineItems as the listed deleteabsentlines entry.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                 desc='Updates an Estimate in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id            desc='The estimate ID. The estimate must exist in QuickBooks.' required=true/>");
      g.XI("<input name=customername  desc='New customer name this invoice is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
      g.XI("<input name=customerid    desc='New customer id this invoice is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: EstimateLineItems.' />");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
      g.XI(BuildInputFields());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(EstimateRequestBuilder.OutputFields);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }


    /// <summary>
    /// Builds the estimate modify request and picks the bases for the billing and shipping
    /// addresses. A separate AddMessageBuilder gets its own connection settings. When a customer
    /// name or id is supplied, that value is set on it, and its T() and QX() results become the
    /// bases. Otherwise the bases come from opts.Q() and opts.iQ("ShippingAddress").
    /// </summary>
    internal void parseEstimateEdit(RequestContext3 prop, EstimateDeleteRequest opts)
    {
      AddMessageBuilder cstmrAdd = new AddMessageBuilder();
      this.ApplyConnectionSettingsToAddMessage(prop, cstmrAdd);
      string b;
      string s;
      bool required = StringHelpers.mj(prop.jq("includeretelements"));
      if (!(required))
      {
        opts.iQ("IncludeRetElements=" + prop.jq("includeretelements"));
      }
      required = StringHelpers.mj(prop.jq("id"));
      if (!(required))
      {
        opts.ij(prop.jq("id"));
      }
      else
      {
        throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "Estimate" });
      }

      string passedCustomerName = prop.jq("customername");

      string passedCustomerID = prop.jq("customerid");

      // The customer branch runs unless StringHelpers.mj returns true for both customername and
      // customerid. Inside it the name wins: with customername "A1" and customerid "80" both
      // given, only the name is set on cstmrAdd and opts, and the id is ignored.
      if (!((StringHelpers.mj(passedCustomerName)) && (StringHelpers.mj(passedCustomerID))))
      {
        if (!(StringHelpers.mj(passedCustomerName)))
        {
          cstmrAdd.HQ(passedCustomerName);
          opts.r(passedCustomerName);
        }
        else
        {
          cstmrAdd.QZ(passedCustomerID);
          opts.E(passedCustomerID);
        }

        // The bases are read from cstmrAdd only after the name or id has been set on it, so they
        // follow the customer just chosen.
        b = cstmrAdd.T();
        s = cstmrAdd.QX();
      }
      else
      {
        b = opts.Q();
        s = opts.iQ("ShippingAddress");
      }
      // The billing address is always rebuilt from the chosen base b and passed to opts.i.
      opts.i(this.BuildAddressString(prop, "billing", b));

      // required is true only when opts.xe() equals none of CA2.0, CA3.0, UK2.0, UK3.0, OZ2.0 and
      // AU3.0, and StringHelpers.U of that value, given 8.0 and the invariant culture, is not
      // below 7.0. A value of UK3.0, for example, makes required false.
      required = !opts.xe().Equals("CA2.0") && !opts.xe().Equals("CA3.0") && !opts.xe().Equals("UK2.0") && !opts.xe().Equals("UK3.0") && !opts.xe().Equals("OZ2.0") && !opts.xe().Equals("AU3.0") && !(StringHelpers.U(opts.xe(), 8.0, System.Globalization.CultureInfo.InvariantCulture) < 7.0);

      if (!(required))
      {
      }
      else
      {
        // Only on the branch where required is true is the shipping address added, as a
        // "ShippingAddress=" setting built from base s.
        opts.iQ("ShippingAddress=" + this.BuildAddressString(prop, "shipping", s));
      }
      // Header and line items are set before logging; opts.xJ, custom fields and WriteResponse
      // follow in that order.
      SetTransactionHeader(prop, opts);
      SetLineItems(prop, opts);
      LogRequest(prop, opts);
      opts.xJ();

      SetCustomFields(prop, opts);

      WriteResponse(prop, opts);
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates an Invoice in QuickBooks.
  /// </summary>
  internal class InvoiceUpdateRequest : InvoiceXmlHandler, IRequest
  {
    /// <summary>
    /// Exceptions whose message contains the text about IsTaxIncluded not being supported are
    /// swallowed, so Process returns normally and the steps of InvoiceUpdate after the throwing
    /// point do not run. Any other exception is rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      InvoiceData opts = new InvoiceData();
      try
      {
        ApplyConnectionSettingsToInvoice(prop, opts);
        this.InvoiceUpdate(prop, opts);
      } catch (Exception thr)
      {
        bool required = thr.Message.Contains("The field \"IsTaxIncluded\" is not supported by this implementation.");
        if (!(required))
        {
          throw new AdapterException(thr);
        }
      }
    }

    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info               desc='Updates an Invoice in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id          desc='The invoice ID. The invoice must exist in QuickBooks.' required=true/>");
      g.XI("<input name=customername  desc='New customer name this invoice is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
      g.XI("<input name=customerid  desc='New customer id this invoice is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: InvoiceLineItems.' />");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
      // rcculture names the culture used when response values are converted; Process falls back to
      // the current culture when it is absent.
      g.XI("<input name='rcculture'            desc='The remote connector culture to use for converting strings to doubles. This may not match the current machine (which will change how values come back from QB).' />");
      g.XI(BuildInputSpec());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(InvoiceXmlHandler.OutputSpec);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    /// <summary>
    /// Same shape as the estimate update. includeretelements and the id come first. The customer
    /// name or id is then copied to a side AddMessageBuilder and to opts, with the name preferred
    /// when both are given. The address bases come from cstmrAdd, or from opts.W() and opts.ed()
    /// when neither input is given.
    /// </summary>
    private void InvoiceUpdate(RequestContext3 prop, InvoiceData opts)
    {
      AddMessageBuilder cstmrAdd = new AddMessageBuilder();
      this.ApplyConnectionSettingsToAddMessage(prop, cstmrAdd);
      string b;
      string s;
      System.Globalization.CultureInfo ci;
      bool required = StringHelpers.mj(prop.jq("includeretelements"));
      if (!(required))
      {
        opts.KS("IncludeRetElements=" + prop.jq("includeretelements"));
      }
      required = StringHelpers.mj(prop.jq("id"));
      if (!(required))
      {
        opts.Kd(prop.jq("id"));
      }
      else
      {
        throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "Invoice" });
      }
      required = StringHelpers.mj(prop.jq("customername")) && StringHelpers.mj(prop.jq("customerid"));
      if (!(required))
      {
        required = StringHelpers.mj(prop.jq("customername"));
        if (!(required))
        {
          cstmrAdd.HQ(prop.jq("customername"));
          opts.T(prop.jq("customername"));
        }
        else
        {
          cstmrAdd.QZ(prop.jq("customerid"));
          opts.P(prop.jq("customerid"));
        }

        // The bases are read only after cstmrAdd has received the chosen customer name or id.
        b = cstmrAdd.T();
        s = cstmrAdd.QX();
      }
      else
      {
        b = opts.W();
        s = opts.ed();
      }

      // template is forwarded to opts.KU only when StringHelpers.mj returns false for it.
      required = StringHelpers.mj(prop.jq("template"));

      if (!(required))
      {
        opts.KU(prop.jq("template"));
      }

      // The culture defaults to the machine's current culture. When StringHelpers.mj returns false
      // for rcculture, it comes from QbXmlBuilder.GetCultureFromName instead. The chosen culture
      // is used only by BuildResponse.
      ci = System.Globalization.CultureInfo.CurrentCulture;

      required = StringHelpers.mj(prop.jq("rcculture"));
      if (!(required))
      {
        ci = QbXmlBuilder.GetCultureFromName(prop.jq("rcculture"));
      }

      // Unlike the estimate update, both addresses are always rebuilt here and passed to opts.d
      // and opts.KH, with no version test.
      opts.d(BuildAddressString(prop, "billing", b));
      opts.KH(BuildAddressString(prop, "shipping", s));

      // Request parameters and line items are mapped before logging; custom fields and
      // BuildResponse follow opts.Sg.
      MapRequestParameters(prop, opts);

      MapLineItems(prop, opts);

      this.LogRequest(prop, opts);

      opts.Sg();

      MapCustomFields(prop, opts);

      BuildResponse(prop, opts, ci);
    }


    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates an Item in QuickBooks.
  /// </summary>
  internal class ItemUpdateRequest : ItemCommandBase, IRequest
  {
    /// <summary>
    /// Runs HZ, then the includeretelements, id and newname steps, then Q and r, opts.nh, E and A
    /// in that fixed order; any exception is rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      ItemDeleteRequest opts = new ItemDeleteRequest();
      try
      {
        HZ(prop, opts);
        var required = StringHelpers.mj(prop.jq("includeretelements"));
        if (!(required))
        {
          opts.ci("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        required = StringHelpers.mj(prop.jq("id"));
        if (!(required))
        {
          opts.cd(prop.jq("id"));
        }
        else
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "Item" });
        }
        // newname is forwarded whenever it is not null, so an empty string still reaches opts.J,
        // whereas includeretelements and the id go through StringHelpers.mj.
        required = prop.jq("newname") == null;
        if (!(required))
        {
          opts.J(prop.jq("newname"));
        }

        Q(prop, opts);

        r(prop, opts);

        opts.nh();

        E(prop, opts);

        A(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    /// <summary>
    /// Declares id, newname, account, type, cogsaccount and assetaccount inputs plus the fragments
    /// held in ItemCommandBase.cdj and ItemCommandBase.c; outputitem defaults to entity.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                      desc='Updates an Item in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id                 desc='The item ID. The item must exist in QuickBooks Item list.' required=true/>");
      g.XI("<input name=newname            desc='The new item new name if you want to change this as well.'/>");
      g.XI("<input name=account            desc='Account name this item is associated with.'/>");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,lineitem,salestaxitem'/>");
      g.XI(ItemCommandBase.cdj);
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI("<input name=type               desc='Item type to update.' />");
      g.XI("<input name=cogsaccount        desc='Cost of Goods Sold account for this item.' />");
      g.XI("<input name=assetaccount       desc='Inventory asset account for this item (if this is an inventory item).'/>");
      g.XI(ItemCommandBase.c);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a ItemReceipt in QuickBooks.
  /// </summary>
  internal class ItemReceiptUpdateRequest : ItemReceiptAdapter, IRequest
  {
    /// <summary>
    /// includeretelements is forwarded before the id is checked, and the id test is null-or-empty
    /// rather than StringHelpers.mj, so a whitespace id passes.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      RequestBuffer opts = new RequestBuffer();

      ApplyConnectionSettingsToRequestBuffer(prop, opts);
      var id = prop.jq("id");
      var required = StringHelpers.mj(prop.jq("includeretelements"));

      if (!(required))
      {
        opts.PL("IncludeRetElements=" + prop.jq("includeretelements"));
      }
      required = id != null && !id.Equals("");
      if (!(required))
      {
        throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "ItemReceipt" });
      }
      opts.PQ(id);

      // ReadTransactionHeader fills the header before logging; ReadCustomFields and ProcessRequest
      // run after opts.wD.
      ReadTransactionHeader(prop, opts);
      LogRequest(prop, opts);

      opts.wD();

      ReadCustomFields(prop, opts);

      ProcessRequest(prop, opts);
    }

    /// <summary>
    /// outputitem lists transaction, lineitem, expenseitem and linkedtxn, and the spec appends
    /// header, expense, item and linked transaction outputs.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                   desc='Updates a ItemReceipt in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id              desc='The ItemReceipt ID. The ItemReceipt must exist in QuickBooks.' required=true/>");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: ItemReceiptLineItems, ItemReceiptExpenseItems.' />");
      g.XI(GetHeaderInputSchema());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(GetExpenseLineInputSchema());
      g.XI(GetItemLineInputSchema());
      g.XI(ItemReceiptAdapter.OutputHeaderSchema);
      g.XI(ItemReceiptAdapter.OutputExpenseSchema);
      g.XI(ItemReceiptAdapter.OutputItemSchema);
      g.XI(ItemReceiptAdapter.OutputLinkedTxnSchema);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a Journal Entry in QuickBooks.
  /// </summary>
  internal class JournalEntryUpdateRequest : JournalEntryBase, IRequest
  {
    /// <summary>
    /// Applies connection settings to an EntryBuilder and then forwards includeretelements; any
    /// exception, including the missing-id error, is rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      EntryBuilder opts = new EntryBuilder();
      try
      {
        ApplyConnectionSettingsToEntryBuilder(prop, opts);
        bool required = StringHelpers.mj(prop.jq("includeretelements"));
        if (!(required))
        {
          opts.yV("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        // The error is raised when StringHelpers.mj returns true for the id; otherwise the id is
        // passed to opts.yQ.
        required = StringHelpers.mj(prop.jq("id"));
        if (!(required))
        {
          opts.yQ(prop.jq("id"));
        }
        else
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "JournalEntry" });
        }

        // Header and then lines are applied before logging; opts.F is called before custom fields
        // and ProcessAll.
        ApplyHeader(prop, opts);

        this.ApplyLines(prop, opts);

        LogRequest(prop, opts);

        opts.F();

        ApplyCustomFields(prop, opts);

        ProcessAll(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                     desc='Updates a Journal Entry in QuickBooks.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id                desc='The journal entry ID. The journal entry must exist in QuickBooks.' required=true/>");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
      g.XI(BuildInputFields());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(JournalEntryBase.OutputFields);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a Price Level in QuickBooks. Not supported when using QuickBooks Online Edition.
  /// </summary>
  internal class PriceLevelUpdateRequest : PriceLevelRequestBase, IRequest
  {
    /// <summary>
    /// Checks qbxmlversion against a 4.0 minimum inside the try block, so a version failure also
    /// reaches the caller as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      RequestXmlWriter opts = new RequestXmlWriter();
      try
      {
        string qbxmlversion = prop.jq("qbxmlversion");
        this.CheckMinimumQbxmlVersion(qbxmlversion, 4.0);
        this.ApplyConnectionSettingsToRequestXmlWriter(prop, opts);
        var required = StringHelpers.mj(prop.jq("includeretelements"));
        if (!(required))
        {
          opts.r("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        required = StringHelpers.mj(prop.jq("id"));
        if (!(required))
        {
          opts.ju(prop.jq("id"));
        }
        else
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "PriceLevel" });
        }

        // Price level fields and item lines are applied before logging. After opts.k comes
        // BuildResponse, with no custom field step in between.
        ApplyPriceLevelFields(prop, opts);
        ApplyItemLines(prop, opts);
        LogRequest(prop, opts);

        opts.k();

        BuildResponse(prop, opts, "");
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    /// <summary>
    /// Declares qbxmlversion with a default of 6.0 and a required id, then appends the request and
    /// response fragments from PriceLevelRequestBase.
    /// </summary>
    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                  desc='Updates a Price Level in QuickBooks. Only works with versions which support QB XML 6.0 or higher. Not supported when using QuickBooks Online Edition.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.ConnectionInputSpec + QbXmlBuilder.LogInputSpec);
      g.XI("<input name=qbxmlversion   desc='The version of QBXML used.  It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 6.0.'  def='6.0' />");
      g.XI("<input name=id      \t\t    desc='The price level ID.' required='true' />");
      g.XI(PriceLevelRequestBase.RequestSpec);
      g.XI(PriceLevelRequestBase.ResponseSpec);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }

  /// <summary>
  /// Updates a Purchase Order in QuickBooks. Not supported when using QuickBooks Online Edition.
  /// </summary>
  internal class PurchaseOrderUpdateRequest : PurchaseOrderConverter, IRequest
  {
    /// <summary>
    /// Applies connection settings to a ResponseXmlWriter and delegates to PurchaseUpdate; failures
    /// are rethrown as AdapterException.
    /// </summary>
    public void Process(RequestContext3 prop)
    {
      ResponseXmlWriter opts = new ResponseXmlWriter();
      try
      {
        this.ApplyConnectionSettingsToResponseWriter(prop, opts);
        this.PurchaseUpdate(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    public string BuildSpec()
    {
      XmlBuilder g = new XmlBuilder();
      g.XI("<rsb:info                 desc='Updates a Purchase Order in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
      g.XI(QbXmlBuilder.NamespaceDeclaration);
      g.XI(QbXmlBuilder.CommonInputSpec);
      g.XI("<input name=id            desc='The purchase order ID. The purchase order must exist in QuickBooks.' required=true/>");
      g.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: PurchaseOrderLineItems.' />");
      g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
      g.XI(GetInputSpecXml());
      g.XI(QbXmlBuilder.CustomFieldInputSpec);
      g.XI(PurchaseOrderConverter.OutputSpecXml);
      g.XI("</rsb:info>");
      string k = g.ToString();
      return k;
    }

    /// <summary>
    /// Validates the id, runs the percent-sign pass over opts, sets the vendor and vendor address,
    /// applies ship-to, header and line fields, then logs, calls opts.Kc, and finishes with custom
    /// fields and ReadResponse.
    /// </summary>
    private void PurchaseUpdate(RequestContext3 prop, ResponseXmlWriter opts)
    {
      // A VendorRecord receives connection settings and the vendor name or id only inside the
      // vendor branch below.
      VendorRecord cstmrAdd = new VendorRecord();
      try
      {
        var required = StringHelpers.mj(prop.jq("includeretelements"));
        int i;
        if (!(required))
        {
          opts.KH("IncludeRetElements=" + prop.jq("includeretelements"));
        }
        required = StringHelpers.mj(prop.jq("id"));
        if (!(required))
        {
          opts.KM(prop.jq("id"));
        }
        else
        {
          throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", new object[] { "PurchaseOrder" });
        }
        // Whenever opts.HP(i) contains a percent sign, opts.y(i) is called and i is stepped back,
        // so the entry now at that index is examined next. With i at 1 and HP(1) containing %, i
        // drops to 0 and the loop increment brings it back to 1. The bound opts.y() is read again
        // on every pass.
        i = 0;
        for (; i < opts.y(); i++)
        {
          required = !opts.HP(i).Contains("%");
          if (!(required))
          {
            opts.y(i);
            i--;
          }
        }
        // The vendor branch runs unless StringHelpers.mj returns true for both vendor and
        // vendorid. vendor wins over vendorid when both are given, and it is set on both cstmrAdd
        // and opts.
        required = StringHelpers.mj(prop.jq("vendor")) && StringHelpers.mj(prop.jq("vendorid"));
        if (!(required))
        {
          this.ApplyConnectionSettingsToVendor(prop, cstmrAdd);
          required = StringHelpers.mj(prop.jq("vendor"));
          if (!(required))
          {
            cstmrAdd.po(prop.jq("vendor"));
            opts.KI(prop.jq("vendor"));
          }
          else
          {
            required = StringHelpers.mj(prop.jq("vendorid"));
            if (!(required))
            {
              cstmrAdd.pD(prop.jq("vendorid"));
              opts.LJ(prop.jq("vendorid"));
            }
          }
        }
        // BuildAddressString is given "vendor" and "" as its base here, not a value taken from
        // cstmrAdd.
        opts.LT(this.BuildAddressString(prop, "vendor", ""));

        // ApplyShipTo is passed the literal "update".
        ApplyShipTo(prop, opts, "update");

        SetPurchaseOrderFields(prop, opts);

        SetLineItems(prop, opts);

        // Logging, opts.Kc, custom fields and ReadResponse close the sequence in that order.
        this.LogRequest(prop, opts);

        opts.Kc();

        this.SetCustomFields(prop, opts);

        ReadResponse(prop, opts);
      } catch (Exception thr)
      {
        throw new AdapterException(thr);
      }
    }

    protected internal override int GetQbxmlMode()
    {
      int k = 1;
      return k;
    }
  }
}
