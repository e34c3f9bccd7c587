/*
 * Represents one journal credit or debit line with account, amount, memo, entity, class, tax item
 * and billable status. The data constructor hands the text to SetValue and then sets the line type
 * by whether the text contains "<JournalCreditLine". GetElementType builds the line's tag from
 * that type, so OpenTag and CloseTag follow it, while the update tags stay JournalLineMod. The
 * remaining methods each read or write one part of a reference or value field.
 */
namespace QuickBooksConnector
{
	using System;
	using System.Data;

	/// <summary>
	/// Provides access to a journal credit or debit line Aggregate in QuickBooks.
	/// </summary>
	internal sealed class JournalLine:QuickBooksConnector.AddModCompositeField,ICloneable
	{
		internal QuickBooksConnector.TextField Memo = null;
		internal QuickBooksConnector.EnumField BillableStatus = null;
		internal QuickBooksConnector.EnumField JournalLineType = null;
		internal QuickBooksConnector.ReferenceField Account = null;
		internal QuickBooksConnector.ReferenceField Entity = null;
		internal QuickBooksConnector.ReferenceField ClassRef = null;
		internal QuickBooksConnector.CurrencyField Amount = null;
		internal QuickBooksConnector.ReferenceField TaxItem = null;

		// Aggregate columns
		
		/// <summary>
		/// The internal data constructor.
		/// </summary>
		public JournalLine()
		{
			this.Initialize("Earnings", 1, 1, 2);
		}
		
		public JournalLine(string strData):this()
		{				
			this.SetValue(strData);
			
			// Any occurrence of "<JournalCreditLine" in the text makes the line a credit (1);
			// otherwise it is a debit (0). This test runs after SetValue, so it decides the final
			// type. strData must be non-null here because IndexOf is called on it.
			if (strData.IndexOf("<JournalCreditLine") >= 0)
			{
				// It's a JCL
				this.SetJournalLineType(1);
			}
			else
			{
				// It's a JDL
				this.SetJournalLineType(0);
			}
		}
		
		public object Clone()
		{
			// This is a shallow copy: the clone shares all nine field objects with the original.
			object oCLone = this.MemberwiseClone();
			return oCLone;
		}
		
		protected internal override void OnInitialized()
		{
			// PrimaryField is inherited, and here it holds the TxnLineID.
			this.PrimaryField = new QuickBooksConnector.TextField(null, "", "LineId", "TxnLineID", 2, 0, 0);
			this.JournalLineType = new QuickBooksConnector.EnumField(null, 0, "JournalLineType", "JournalLineType", 2, 1, 1, 2);
			this.Account = new QuickBooksConnector.ReferenceField(null, "", "Account", "AccountRef", 0, 1, 2);
			this.Amount = new QuickBooksConnector.CurrencyField(null, "", "Amount", "Amount", 0, 1, 2);
			this.Memo = new QuickBooksConnector.TextField(null, "", "Memo", "Memo", 1, 1, 2);
			this.Entity = new QuickBooksConnector.ReferenceField(null, "", "Entity", "EntityRef", 1, 1, 2);
			this.ClassRef = new QuickBooksConnector.ReferenceField(null, "", "Class", "ClassRef", 1, 1, 2);
			this.BillableStatus = new QuickBooksConnector.EnumField(null, 0, "BillableStatus", "BillableStatus",  1, 1, 2, 3);
			this.TaxItem = new QuickBooksConnector.ReferenceField(null, "", "TaxItem", "ItemSalesTaxRef", 1, 1, 2);

			this.TaxItem.SetMinVersion("6.0");

			this.BillableStatus.SetMinVersion("3.0");
			// BillableStatus starts without a value and accepts options 1 to 3. JournalLineType
			// maps Debit to 0 and Credit to 1, the numbers the data constructor passes.
			this.BillableStatus.SetHasValue(false);
			this.BillableStatus.SetOption("Billable", 1);
			this.BillableStatus.SetOption("NotBillable", 2);
			this.BillableStatus.SetOption("HasBeenBilled", 3);
			
			this.JournalLineType.SetOption("Debit", 0);
			this.JournalLineType.SetOption("Credit", 1);
			
			this.FieldCount = 0;
			
			// Fields holds exactly the nine entries assigned below, in this order.
			this.Fields = new QuickBooksConnector.FieldBase[9];
			this.Fields[this.FieldCount++] = this.PrimaryField;
			this.Fields[this.FieldCount++] = this.JournalLineType;
			this.Fields[this.FieldCount++] = this.Account;
			this.Fields[this.FieldCount++] = this.Amount;
			this.Fields[this.FieldCount++] = this.Memo;
			this.Fields[this.FieldCount++] = this.Entity;
			this.Fields[this.FieldCount++] = this.ClassRef;
			this.Fields[this.FieldCount++] = this.TaxItem;
			this.Fields[this.FieldCount++] = this.BillableStatus;
		}
		
		public override string OpenTag()
		{
			string strRet = "<" + this.GetElementType() + ">";
			return (strRet);
		}
		public override string CloseTag()
		{
			string strRet = "</" + this.GetElementType() +">";
			return (strRet);
		}
		public override string OpenUpdateTag()
		{
			string strRet = "<JournalLineMod>";
			return (strRet);
		}
		public override string CloseUpdateTag()
		{
			string strRet = "</JournalLineMod>";
			return (strRet);
		}

		public override string GetElementType()
		{
			// For example, once JournalLineType is set to 1, the tag name is "Journal", then that
			// field's GetXmlOrEmpty text, then "Line".
			string strRet = "Journal" + this.JournalLineType.GetXmlOrEmpty() + "Line";
			return strRet;
		}

		
		
		public string IsOwnerAvailable()
		{
			// Account, Entity, ClassRef and TaxItem are each read through GetMaxLength or
			// GetListId and written through SetMaxVersion or SetFullName. The method names in this
			// class do not match the calls they make, so go by each body.
			string strInvoiceLineItemListId = this.Account.GetMaxLength();
			return strInvoiceLineItemListId;
		}
		public string IsOwnerSelected()
		{
			string strInvoiceLineItemFullName = this.Account.GetListId();
			return strInvoiceLineItemFullName;
		}
		public string IsOwnerTransient()
		{
			string strInvoiceLineAmount = this.Amount.IsOwnerAvailable();
			return strInvoiceLineAmount;
		}
		public string GetMemo()
		{
			string strInvoiceLineDesc = this.Memo.GetText();
			return strInvoiceLineDesc;
		}
		public string GetMinLength()
		{
			string strEntityListId = this.Entity.GetMaxLength();
			return strEntityListId;
		}
		public string GetEntityName()
		{
			string strEntityFullName = this.Entity.GetListId();
			return strEntityFullName;
		}
		public string IsSet()
		{
			string strClassListId = this.ClassRef.GetMaxLength();
			return strClassListId;
		}
		public string GetMaxLength()
		{
			string strClassFullName = this.ClassRef.GetListId();
			return strClassFullName;
		}
		
		public int MarkAsLocked()
		{
			int nBillableStatus = this.BillableStatus.GetValue();
			return nBillableStatus;
		}
		public string HasReference()
		{
			string strSalesTaxFullName = this.TaxItem.GetListId();
			return strSalesTaxFullName;
		}
		public string GetTaxItemRef()
		{
			string strSalesTaxListId = this.TaxItem.GetMaxLength();
			return strSalesTaxListId;
		}
		
		public int GetJournalLineType()
		{
			int nJournalLineType = this.JournalLineType.GetValue();
			return nJournalLineType;
		}

		/// <summary>
		/// SetAltName has the same signature as the method the collections call through
		/// AddModCompositeField. Declared here without override, it runs only through a
		/// JournalLine-typed reference, where it sets Account's full name.
		/// </summary>
		public void SetAltName(string fullvalue)
		{
			this.Account.SetFullName(fullvalue);
		}
		public void SetExcludeMode(string strListId)
		{
			this.Account.SetMaxVersion(strListId);
		}		
		public void SetAmount(string strValue)
		{
			this.Amount.SetDollarAmount(strValue);
		}		
		public void SetMemo(string strValue)
		{
			this.Memo.AssignText(strValue);
		}
		
		public void SetEntityFullName(string strEntityFullName)
		{
			this.Entity.SetFullName(strEntityFullName);
		}
		public void SetEntityListId(string strListId)
		{
			this.Entity.SetMaxVersion(strListId);
		}
		public void SetClassFullName(string strValue)
		{
			this.ClassRef.SetFullName(strValue);
		}
		/// <summary>
		/// Through a JournalLine reference this sets ClassRef through SetMaxVersion. Through an
		/// AddModCompositeField reference, the inherited SetElementName runs instead.
		/// </summary>
		public void SetElementName(string strListId)
		{
			this.ClassRef.SetMaxVersion(strListId);
		}
		public void SetBillableStatus(int nValue)
		{
			this.BillableStatus.SetValue(nValue);
		}
		public void SetTaxItemListId(string fullvalue)
		{
			this.TaxItem.SetMaxVersion(fullvalue);
		}
		public void SetValueOverride(string strListId)
		{
			this.TaxItem.SetFullName(strListId);
		}
		public void SetJournalLineType(int nJournalLineType)
		{
			// The data constructor passes 0 or 1 here, the two options registered in
			// OnInitialized.
			this.JournalLineType.SetValue(nJournalLineType);
		}
	} // End of class JournalLine
} // End of namespace QuickBooksConnector
