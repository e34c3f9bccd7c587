/*
 * Holds one line-group aggregate from a transaction: its TxnLineID, item group reference,
 * quantity, unit of measure, total amount and child item lines. ParseXml fills it from a response
 * element and derives GroupType from the element's tag, and SetGroupType renames the child
 * collection for that kind of transaction. IsExporting writes the group back as a Mod element; the
 * same GroupType picks its wrapper tags and child list type, with 1 CreditMemo, 2 Estimate, 3
 * Invoice, 4 PurchaseOrder, 5 SalesOrder, 6 SalesReceipt and 0 plain item lines.
 */
namespace QuickBooksConnector
{
	using System;
		
	/// <summary>
	/// This class is used by other Aggregates to handle
	/// the ResultSet which contains ItemLineGroup Aggregates.
	/// </summary>
	internal sealed class ItemLineGroup : QuickBooksConnector.RequestProcessorBase
	{
		// Aggregate columns
		internal QuickBooksConnector.ReferenceField ItemGroupRef = null;
		internal QuickBooksConnector.DecimalField Quantity = null;
		internal QuickBooksConnector.ItemLineCollection ItemLines = null;
		
		/// <summary>
		/// SetGroupType keeps this within 0 to 6, and the tag switches rely on that range. The
		/// field is internal, so a direct write skips the check.
		/// </summary>
		internal int GroupType = 0;
		
		internal string TxnLineId = "";
		internal string Description = "";
				
		internal bool IsProcessed2 = false;
		internal string TotalAmount = "";
		internal string UnitOfMeasure = "";

		public ItemLineGroup(object father, object context):base(context)
		{
			this.ResetState();
		}

		/// <summary>
		/// Initializes the fields.
		/// </summary>
		protected internal override void ClearFields()
		{			
			// Each call builds new field objects, so earlier values are dropped rather than
			// cleared in place. ItemLines starts with the ItemLine names, which match the
			// GroupType of 0 set below.
			this.Quantity = new QuickBooksConnector.DecimalField(this, "", "Quantity", "Quantity", 1, 1, 2); 
			
			this.ItemGroupRef = new QuickBooksConnector.ReferenceField(this, "", "ItemGroupRef", "ItemGroupRef", 1, 1, 2); 
			
			this.ItemLines = new QuickBooksConnector.ItemLineCollection(this, 
										"ItemLine" , 
											"ItemLineGroup",
											"ItemLineRet", "ItemLineGroupRet", 1, 1, 2);	
			
			this.IsProcessed2 = false;
			this.GroupType = 0;
			this.Description = "";
			this.TxnLineId = "";
			this.TotalAmount = "";
			this.UnitOfMeasure = "";
		}

		/// <summary>
		/// These tag overrides and EntityName all return an empty string for this aggregate.
		/// </summary>
		internal override string ListCloseTag()
		{
			string strRetValue = "";
			return strRetValue;
		}
		
		internal override string ListOpenTag()
		{
			string strRetValue = "";
			return strRetValue;
		}
		
		internal override string GetOpenTag()
		{
			string strRetValue = "";
			return strRetValue;
		}
		
		internal override string GetCloseTag()
		{
			string strIterYields = "";
			return strIterYields;
		}
		
		internal override string EntityName()
		{
			string strNoMethodCallSignature = "";
			return strNoMethodCallSignature;
		}
		
		public void GetRequest(string listid)
		{
			// ItemGroupRef is filled through two setters: SetMaxVersion here and SetFullName in
			// SetItemGroupFullName. HasSessionTicket and GetItemGroupRef read it back through
			// GetListId and GetMaxLength.
			this.ItemGroupRef.SetMaxVersion(listid);
		}
		
		public void SetItemGroupFullName(string fullname)
		{
			this.ItemGroupRef.SetFullName(fullname);
		}
		
		public void LoadResponse(string strValue)
		{
			this.Quantity.SetAmount(strValue);
		}
		
		public void IsVersionAtMost(string strListID)
		{
			this.TxnLineId = strListID;
		}
		
		public void ImportAcctSync(string strDesc)
		{
			this.Description = strDesc;
		}
		
		public void SetGroupType(int nGroupType)
		{
			// Only 0 through 6 pass. Any other value throws error 104 before GroupType changes, so
			// the earlier type and collection names are kept.
			bool bCheck = (nGroupType >= 0 && nGroupType < 7);
			if (!bCheck)
			{
				// Invalid user input.
				throw new QuickBooksConnector.QbErrorException (104, "Invalid value for GroupType.");
			}
			
			this.GroupType = nGroupType;
			// Need to set appropriate aggregate names
			switch (this.GroupType)
			{
				// Each case gives ItemLines a detail name ending in "Ret" and a list id without
				// that ending; for example, 3 yields "InvoiceLineRet" and "InvoiceLine". After
				// validation, only 0 reaches the default.
				case 4:
					this.ItemLines.SetDetailName("PurchaseOrderLineRet");
					this.ItemLines.SetListId("PurchaseOrderLine");
					break;
				case 2:
					this.ItemLines.SetDetailName("EstimateLineRet");
					this.ItemLines.SetListId("EstimateLine");
					break;
				case 5:
					this.ItemLines.SetDetailName("SalesOrderLineRet");
					this.ItemLines.SetListId("SalesOrderLine");
					break;
				case 6:
					this.ItemLines.SetDetailName("SalesReceiptLineRet");
					this.ItemLines.SetListId("SalesReceiptLine");
					break;
				case 3:
					this.ItemLines.SetDetailName("InvoiceLineRet");
					this.ItemLines.SetListId("InvoiceLine");
					break;
				case 1:
					this.ItemLines.SetDetailName("CreditMemoLineRet");
					this.ItemLines.SetListId("CreditMemoLine");
					break;
	
				default: 
					// ItemLine
					this.ItemLines.SetDetailName("ItemLineRet");
					this.ItemLines.SetListId("ItemLine");
					break;
			}
		}
		
		public void StripEnvelope(string strValue)
		{
			// An empty UnitOfMeasure is left out of the IsExporting output.
			this.UnitOfMeasure = strValue; 
		}
		
		public string HasSessionTicket()
		{
			string strItemGroupAggrListId = this.ItemGroupRef.GetListId();
			return strItemGroupAggrListId;
		}
		
		public string GetItemGroupRef()
		{
			string strItemGroupAggrFullName = this.ItemGroupRef.GetMaxLength();
			return strItemGroupAggrFullName;
		}
			
		public string GetTxnLineId()
		{
			string strTxnLindIDValue = this.TxnLineId;
			return strTxnLindIDValue;
		}
		
		public int GetRequestXml2()
		{
			// The tag switches and IsExporting read the group type through this accessor.
			int nGroupType = this.GroupType;
			return nGroupType;
		}
		
		public bool IsProcessed()
		{
			bool bCheck = this.IsProcessed2;
			return bCheck;
		}
		
		public string GetRootElementName()
		{
			// Within this class, TotalAmount is set by ParseXml from node text without unescaping
			// and reset by ClearFields.
			string strDescValue = this.TotalAmount;
			return strDescValue;
		}
		
		public QuickBooksConnector.ObjectList ModRequestStart()
		{
			QuickBooksConnector.ObjectList aggLines = this.ItemLines.GetChildren();
			return aggLines;
		}
		
		private string GetGroupOpenTag()
		{			
			// This mapping must stay in step with SetGroupType and GetGroupCloseTag. For example,
			// GroupType 5 opens "<SalesOrderLineGroupMod>", and 0 gives "<ItemGroupLineMod>".
			string strRetValue;
			switch (this.GetRequestXml2())
			{
				case 4:
					strRetValue = "<PurchaseOrderLineGroupMod>";
					break;
				case 2:
					strRetValue = "<EstimateLineGroupMod>";
					break;
				case 5:
					strRetValue = "<SalesOrderLineGroupMod>";
					break;
				case 6:
					strRetValue = "<SalesReceiptLineGroupMod>";
					break;
				case 3:
					strRetValue = "<InvoiceLineGroupMod>";
					break;
				case 1:
					strRetValue = "<CreditMemoLineGroupMod>";
					break;
				default: 
					strRetValue = "<ItemGroupLineMod>";
					break;
			}
			return strRetValue;
		}
		
		private string GetGroupCloseTag()
		{			
			// Each case must mirror the open tag for the same number, or the written element will
			// not balance.
			string strRetValue;
			switch (this.GetRequestXml2())
			{
				case 4:
					strRetValue = "</PurchaseOrderLineGroupMod>";
					break;
				case 2:
					strRetValue = "</EstimateLineGroupMod>";
					break;
				case 5:
					strRetValue = "</SalesOrderLineGroupMod>";
					break;
				case 6:
					strRetValue = "</SalesReceiptLineGroupMod>";
					break;
				case 3:
					strRetValue = "</InvoiceLineGroupMod>";
					break;
				case 1:
					strRetValue = "</CreditMemoLineGroupMod>";
					break;
	
				default: 
					strRetValue = "</ItemGroupLineMod>";
					break;
			}
			return strRetValue;
		}
		public string IsExporting()
		{
			// Output order is fixed: wrapper open tag, TxnLineID, ItemGroupRef, optional Quantity,
			// optional UnitOfMeasure, optional child lines, wrapper close tag. TxnLineID is
			// written even when empty. Text passes through SecurityElement.Escape, so characters
			// such as < and & become entities.
			string strRetValue = "";
			
			strRetValue += this.GetGroupOpenTag();
			// Printing all attributes before sub-aggregates.
			strRetValue += "<TxnLineID>" + System.Security.SecurityElement.Escape(TxnLineId) + "</TxnLineID>";
			strRetValue += this.ItemGroupRef.BuildXml();
			
			// Quantity is written when IsMissing() is true or when it is flagged Specified.
			// ParseXml clears that flag, so a parsed quantity does not meet the second test on its
			// own.
			if (this.Quantity.IsMissing() || this.Quantity.Specified)
			{
				strRetValue += this.Quantity.BuildXml();
			}

			if (this.UnitOfMeasure.Length > 0)
			{
				strRetValue += "<UnitOfMeasure>"+System.Security.SecurityElement.Escape(this.UnitOfMeasure)+"</UnitOfMeasure>";
			}
			
			// Printing sub-aggregate.
			if (this.ItemLines.IsMissing())
			{
				// The collection's BuildXmlFor(1) text is wrapped in one Dummy element and handed
				// to a fresh reader. Each case then reads it into a list built with that
				// transaction's Line and LineMod names and appends that list's BuildXmlFor(1)
				// text. Invoice, sales receipt and credit memo share RefItemListField and differ
				// only in the names passed.
				QuickBooksConnector.XmlResponseReader parser = new QuickBooksConnector.XmlResponseReader();
				parser.tY(true);
				parser.tN("<Dummy>" + 
									this.ItemLines.BuildXmlFor(1) + "</Dummy>");
				switch (this.GetRequestXml2())
				{
					case 4:
					{
						QuickBooksConnector.PurchaseOrderLineList agg = new QuickBooksConnector.PurchaseOrderLineList(this, 
									"PurchaseOrderLine", "", 
									"PurchaseOrderLineMod", "", 1, 1, 2);						
						agg.ReadChildren(parser);
						strRetValue += agg.BuildXmlFor(1);
						break;
					}
					case 2:
					{
						QuickBooksConnector.EntryCollection agg = new QuickBooksConnector.EntryCollection(this, 
									"EstimateLine", "", 
									"EstimateLineMod", "", 1, 1, 2);						
						agg.ReadChildren(parser);
						strRetValue += agg.BuildXmlFor(1);
						break;
					}
					case 5:
					{
						QuickBooksConnector.TxnIdCollection agg = new QuickBooksConnector.TxnIdCollection(this, 
									"SalesOrderLine", "", 
									"SalesOrderLineMod", "", 1, 1, 2);						
						agg.ReadChildren(parser);
						strRetValue += agg.BuildXmlFor(1);
						break;
					}
					case 6:
					{
						QuickBooksConnector.RefItemListField agg = new QuickBooksConnector.RefItemListField(this, 
							"SalesReceiptLine", "", 
							"SalesReceiptLineMod", "", 1, 1, 2);						
						agg.ReadChildren(parser);
						strRetValue += agg.BuildXmlFor(1);
						break;
					}
					case 3:
					{
						QuickBooksConnector.RefItemListField agg = new QuickBooksConnector.RefItemListField(this, 
							"InvoiceLine", "", 
							"InvoiceLineMod", "", 1, 1, 2);						
						agg.ReadChildren(parser);
						strRetValue += agg.BuildXmlFor(1);
						break;
					}
					case 1:
					{
						QuickBooksConnector.RefItemListField agg = new QuickBooksConnector.RefItemListField(this, 
							"CreditMemoLine", "", 
							"CreditMemoLineMod", "", 1, 1, 2);						
						agg.ReadChildren(parser);
						strRetValue += agg.BuildXmlFor(1);
						break;
					}
					default:
					{
						QuickBooksConnector.TextList agg = new QuickBooksConnector.TextList(this, 
							"ItemLine", "", 
							"ItemLineMod", "", 1, 1, 2);						
						agg.ReadChildren(parser);
						strRetValue += agg.BuildXmlFor(1);
						break;
					}
				}
			}
			
			strRetValue += this.GetGroupCloseTag();
			return strRetValue;
		}
		
		public void ParseXml(string strData)
		{
			// This reader is kept after the loop and passed to ItemLines.ReadChildren at the end,
			// so the same input feeds both the scalar fields and the child lines.
			QuickBooksConnector.XmlResponseReader parser = new QuickBooksConnector.XmlResponseReader();
			parser.tY(true);
			parser.tN(strData);
			parser.tp("/[1]");
			
			QuickBooksConnector.XmlNode fake = parser.H;
			string strTag = fake.V();
			QuickBooksConnector.ObjectList t = fake.n();
			
			// Names are matched exactly and case-sensitively, unknown children are skipped, and a
			// repeated name overwrites the earlier value. TxnLineID and UnitOfMeasure are
			// unescaped. Quantity, TotalAmount and Desc keep the W() text as returned, and
			// ItemGroupRef receives GetNodeText of the whole node.
			for (int i = 0; i < t.b(); i++)
			{
				QuickBooksConnector.XmlNode node = (QuickBooksConnector.XmlNode)t.n(i);
				string strPath = node.V();
				
				if (strPath.Equals("TxnLineID"))
				{
					this.IsVersionAtMost(QuickBooksConnector.XmlResponseReader.UnescapeXml(node.W()));
				}
				else if (strPath.Equals("Quantity"))
				{
					this.Quantity.SetValue(node.W());
				}
				else if (strPath.Equals("UnitOfMeasure"))
				{
					this.UnitOfMeasure = QuickBooksConnector.XmlResponseReader.UnescapeXml(node.W());
				}
				else if (strPath.Equals("TotalAmount"))
				{
					this.TotalAmount = node.W();
				}
				else if (strPath.Equals("Desc"))
				{
					this.ImportAcctSync(node.W());
				}
				else if (strPath.Equals("ItemGroupRef"))
				{
					this.ItemGroupRef.SetValue(parser.GetNodeText(node));
				}
			}
			
			// Clearing Specified after reading keeps a parsed quantity from counting as set in
			// IsExporting.
			this.Quantity.SetSpecified(false);
			
			// Any tag that starts with a listed name matches, so "InvoiceLineGroupRet" gives 3,
			// and any other tag gives 0. The type is set before ReadChildren, so ItemLines already
			// carries the detail name and list id for this group type when it reads.
			if (strTag.StartsWith("PurchaseOrderLineGroup"))
			{	
				this.SetGroupType(4);
			}
			else if (strTag.StartsWith("EstimateLineGroup"))
			{	
				this.SetGroupType(2);
			}
			else if (strTag.StartsWith("SalesOrderLineGroup"))
			{	
				this.SetGroupType(5);
			}
			else if (strTag.StartsWith("SalesReceiptLineGroup"))
			{	
				this.SetGroupType(6);
			}
			else if (strTag.StartsWith("InvoiceLineGroup"))
			{	
				this.SetGroupType(3);
			}
			else if (strTag.StartsWith("CreditMemoLineGroup"))
			{	
				this.SetGroupType(1);
			}
			else
			{
				this.SetGroupType(0);	// ItemLine
			}
			// Set the list.
			this.ItemLines.ReadChildren(parser);
		}
	} // End of class ItemLineGroup
} // End of namespace QuickBooksConnector
