/*
 * Turns the shared transaction classes into a credit memo and supplies the line, note and address
 * list types. CreditMemo.ClearFields runs the base ClearFields chain, adds its own fields and
 * places all 43 into the fields array by slot number, so the slot, not the creation order, fixes
 * each field's position. Its ReadProperty resolves LineItems properties by taking the message
 * index into the CreditMemoLines children. ShipToAddressList and AdditionalNotesList create their
 * child list on first use, grow or truncate it to a requested count, and build XML from selected
 * children. AdditionalNotes holds three sub-fields for one note.
 */
using System;
using System.Text;



namespace QuickBooksConnector {
	#pragma warning disable 1591
	internal sealed class CreditMemo : CustomerTransactionBase {
		internal CurrencyField TotalAmount;
		internal CurrencyField CreditRemaining;
		internal TextItemListField CreditMemoLines;
		internal override string EntityName() {
			string value = "CreditMemo";
			return value;
		}
		/// <summary>
		/// 34 is also the slot CreditMemoLines takes in fields below.
		/// </summary>
		internal override int GetGroupIndex() {
			int value = 34;
			return value;
		}
		internal override int GetItemIndex() {
			int value = -1;
			return value;
		}
		/// <summary>
		/// base.ClearFields must run first, because each inherited field it creates is copied into
		/// fields here; without it the slots would receive null references. Each slot from 0 to 42
		/// is assigned exactly once, so adding a field means raising both the array size and
		/// fieldCount and choosing an unused slot.
		/// </summary>
		protected internal override void ClearFields() {
			base.ClearFields();
			fields = new FieldBase[43];
			fieldCount = 43;
			TotalAmount = new CurrencyField(this, "", "TotalAmount", "TotalAmount", 2, 2, 0);
			CreditRemaining = new CurrencyField(this, "", "CreditRemaining", "CreditRemaining", 2, 2, 0);
			EntityRef = new ReferenceField(this, "", "Template", "TemplateRef", 1, 1, 2);
			// LineParser collects LinkedTxn entries, which GetConnectionMode returns as a list.
			LineParser = new MessageList(this, "LinkedTxn", "", "LinkedTxn", "", 2, 2, 0);
			CreditMemoLines = new TextItemListField(this, "CreditMemoLine", "CreditMemoLineGroup", "CreditMemoLineRet", "CreditMemoLineGroupRet", 1, 1, 2);
			EntityRef.SetMinVersion("3.0");
			fields[0] = TxnId;
			fields[1] = TimeCreated;
			fields[2] = TimeModified;
			fields[3] = EditSequence;
			fields[4] = TxnNumber;
			fields[5] = Customer;
			fields[7] = ArAccount;
			fields[10] = RefNumber;
			fields[9] = TransactionDate;
			fields[19] = ShipDate;
			fields[16] = DueDate;
			fields[34] = CreditMemoLines;
			fields[12] = ShipAddress;
			fields[11] = BillAddress;
			fields[20] = ShipMethod;
			fields[21] = Subtotal;
			fields[22] = TaxItem;
			fields[24] = SalesTaxTotal;
			fields[25] = TotalAmount;
			fields[26] = Memo;
			fields[27] = CustomerMessage;
			fields[28] = IsToBePrinted;
			fields[29] = IsToBeEmailed;
			fields[30] = IsTaxIncluded;
			fields[17] = SalesRep;
			fields[13] = IsPending;
			fields[14] = PoNumber;
			fields[15] = Terms;
			fields[31] = CustomerSalesTax;
			fields[32] = Other;
			fields[23] = SalesTaxPercentage;
			fields[18] = Fob;
			fields[6] = ClassReference;
			fields[35] = LineParser;
			fields[36] = PrimaryAmount;
			fields[37] = SecondaryAmount;
			fields[38] = ExchangeRateNote;
			fields[8] = EntityRef;
			fields[39] = CreditRemaining;
			fields[40] = CurrencyReference;
			fields[41] = BillAddressBlock;
			fields[42] = ShipAddressBlock;
			fields[33] = ExchangeRate;
		}
		/// <summary>
		/// Listener is set only when context is a RequestContext2; any other context, null
		/// included, leaves it unchanged. ClearFields runs after the base constructor so the field
		/// objects exist before the instance is used.
		/// </summary>
		public CreditMemo(object context, object owner)
		: base(owner)
		{
			if (context is RequestContext2) {
				Listener = (RequestContext2)context;
			}
			ClearFields();
		}
		public string GetCompanyFileName() {
			string value = TotalAmount.IsOwnerAvailable();
			return value;
		}
		public override ObjectList GetItemLines() {
			ObjectList value = CreditMemoLines.GetChildren();
			return value;
		}
		public ObjectList GetConnectionMode() {
			ObjectList value = LineParser.GetChildren();
			return value;
		}
		/// <summary>
		/// Throws QbErrorException 752 when IsVersionNewerThan("3.0") returns false for this
		/// object, so a credit memo update goes ahead only after that check passes.
		/// </summary>
		protected internal override void ThrowUpdateUnsupported() {
			bool supported = ((QbConnection)this).IsVersionNewerThan("3.0");
			if (!supported) {
				throw new QbErrorException(752, "QBXMLVersion must be 3.0 or higher to modify Credit Memos.");
			}
		}
		/// <summary>
		/// result starts empty, so every set branch returns an empty string. Each LineItems branch
		/// reads the index from the message, takes that child of CreditMemoLines and casts it to
		/// CreditMemoLine. For example, a get of LineItems.SerialNumber with index 2 returns
		/// GetSerialNumber of the line that GetItem(2) yields.
		/// </summary>
		protected internal override string ReadProperty(QbxmlMessage message) {
			string result = "";
			int index;
			if (message.IsProperty("LineItems.InventorySiteId")) {
				index = message.GetIndex();
				if (message.IsGet()) {
					result = ((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).GetInventorySiteId();
				} else {
					((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).SetInventorySiteById(message.GetString());
				}
			} else if (message.IsProperty("LineItems.InventorySiteName")) {
				index = message.GetIndex();
				if (message.IsGet()) {
					result = ((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).IsOwnerAvailable();
				} else {
					((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).SetAlias(message.GetString());
				}
			} else if (message.IsProperty("LineItems.SerialNumber")) {
				index = message.GetIndex();
				if (message.IsGet()) {
					result = ((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).GetSerialNumber();
				} else {
					((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).SetSerialNumber(message.GetString());
				}
			} else if (message.IsProperty("LineItems.LotNumber")) {
				index = message.GetIndex();
				if (message.IsGet()) {
					result = ((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).GetLotNumber();
				} else {
					((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).SetLotNumber(message.GetString());
				}
			} else if (message.IsProperty("LineItems.OverrideUOMSetName")) {
				// The two OverrideUOMSet branches go through the line's GetOverrideItemAccountName
				// and SetDependsOn, and its GetFlags and SetClassById.
				index = message.GetIndex();
				if (message.IsGet()) {
					result = ((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).GetOverrideItemAccountName();
				} else {
					((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).SetDependsOn(message.GetString());
				}
			} else if (message.IsProperty("LineItems.OverrideUOMSetId")) {
				index = message.GetIndex();
				if (message.IsGet()) {
					result = ((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).GetFlags();
				} else {
					((CreditMemoLine)CreditMemoLines.GetChildren().GetItem(index)).SetClassById(message.GetString());
				}
			} else {
				result = base.ReadProperty(message);
			}
			return result;
		}
	}
	internal sealed class CreditMemoLine : ServiceLineItem {
		public CreditMemoLine() {
			Initialize("CreditMemoLine", 1, 1, 2);
		}
		/// <summary>
		/// The string form loads the value and also keeps the raw string in EmptyOverride.
		/// </summary>
		public CreditMemoLine(string value) {
			Initialize("CreditMemoLine", 1, 1, 2);
			SetValue(value);
			EmptyOverride = value;
		}
		/// <summary>
		/// Runs the base setup first, then sets the element name and the group and return names
		/// through AddModCompositeField. These are the same four names CreditMemo passes when it
		/// creates CreditMemoLines.
		/// </summary>
		protected internal override void OnInitialized() {
			base.OnInitialized();
			SetElementName("CreditMemoLine");
			((AddModCompositeField)this).SetAlias("CreditMemoLineGroup");
			((AddModCompositeField)this).SetDependsOn("CreditMemoLineRet");
			((AddModCompositeField)this).SetAltName("CreditMemoLineGroupRet");
		}
	}
	internal sealed class ShipToAddressList : LineCollection {
		internal ShipToAddressList(object owner, string name, string groupName, string retName, string groupRetName, int addMode, int modMode, int queryMode)
		: base(owner, name, groupName, retName, groupRetName, addMode, modMode, queryMode)
		{}
		/// <summary>
		/// Creates Children on first use, then builds one Address from the XML string with
		/// LoadXml(value, false), gates it at 12.0 and appends it.
		/// </summary>
		public override void AddChild(string value) {
			if (Children == null) {
				Children = new ObjectList();
			}
			Address address = new Address(GetOwner(), "", "ShipToAddress", "ShipToAddress", 1, 1, 2);
			address.SetMinVersion("12.0");
			address.SetDependsOn("12.0");
			address.LoadXml(value, false);
			Children.Add(address);
		}
		/// <summary>
		/// Returns an empty string when no child was ever added. Otherwise it joins, in list order,
		/// the XML of only those addresses whose IsMissing() returns true.
		/// </summary>
		internal override string BuildXml() {
			string result;
			if (Children == null) {
				result = "";
			} else {
				string xml = "";
				for (int i = 0; i < Children.GetCount(); i++) {
					Address address = (Address)Children.ItemAt(i);
					if (address.IsMissing()) {
						xml += address.BuildXml();
					}
				}
				result = xml;
			}
			return result;
		}
		public int GetCount() {
			int count = Children.GetCount();
			return count;
		}
		/// <summary>
		/// Brings the list to exactly count entries. With 3 addresses, SetCount(5) appends 2 new
		/// empty addresses carrying the same 12.0 settings as AddChild, and SetCount(1) truncates
		/// to 1. Children must already exist, through AddChild, before this is called.
		/// </summary>
		public void SetCount(int count) {
			int missing = count - GetCount();
			if (missing < 0) {
				Children.Truncate(count);
			} else {
				while (missing > 0) {
					Address address = new Address(GetOwner(), "", "ShipToAddress", "ShipToAddress", 1, 1, 2);
					address.SetMinVersion("12.0");
					address.SetDependsOn("12.0");
					Children.Add(address);
					missing--;
				}
			}
		}
	}
	internal sealed class AdditionalNotes : AddModCompositeField, System.ICloneable {
		private IntField noteId;
		private DateField noteDate;
		private TextField noteText;
		/// <summary>
		/// Passes a null owner and the AdditionalNotes names to the full constructor.
		/// </summary>
		public AdditionalNotes() : this(null, "AdditionalNotes", "AdditionalNotes", 1, 1, 2)
		{}
		public AdditionalNotes(object owner, string name, string xmlName, int addMode, int modMode, int queryMode)
		: base(owner, name, xmlName, addMode, modMode, queryMode)
		{
			Initialize("AdditionalNotes", 1, 1, 2);
			SetElementName("AdditionalNotes");
		}
		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the copy shares the noteId, noteDate and
		/// noteText objects and the Fields array with the original. A change to a sub-field
		/// therefore shows in both.
		/// </summary>
		public object Clone() {
			object copy = MemberwiseClone();
			return copy;
		}
		/// <summary>
		/// Creates the three sub-fields with a null owner, with NoteID defaulting to -1. It fills
		/// Fields in the order id, date, note, leaving FieldCount at 3.
		/// </summary>
		protected internal override void OnInitialized() {
			noteId = new IntField(null, -1, "NoteID", "NoteID", 2, 0, 2);
			noteDate = new DateField(null, "", "Date", "Date", 2, 2, 0);
			noteText = new TextField(null, "", "Note", "Note", 0, 0, 2);
			FieldCount = 0;
			Fields = new FieldBase[3];
			Fields[FieldCount++] = noteId;
			Fields[FieldCount++] = noteDate;
			Fields[FieldCount++] = noteText;
		}
		public override string OpenTag() {
			string tag = "<AdditionalNotes>";
			return tag;
		}
		public override string CloseTag() {
			string tag = "</AdditionalNotes>";
			return tag;
		}
		/// <summary>
		/// -1 is NoteID's default from OnInitialized, so an unassigned id is left out. Date and
		/// note are added only when GetXmlOrEmpty returns a non-empty string. With id 7 and only
		/// the note text set, the result is the NoteID XML followed by the Note XML.
		/// </summary>
		public string GetAllNotesXml() {
			string xml = "";
			if (noteId.GetValue() != -1) {
				xml += noteId.BuildXml();
			}
			if (noteDate.GetXmlOrEmpty().Length != 0) {
				xml += noteDate.BuildXml();
			}
			if (noteText.GetXmlOrEmpty().Length != 0) {
				xml += noteText.BuildXml();
			}
			return xml;
		}
		/// <summary>
		/// Returns only the NoteID XML, or an empty string while the id is still -1.
		/// </summary>
		public string MarkAsLocked() {
			string xml;
			if (noteId.GetValue() != -1) {
				xml = noteId.BuildXml();
			} else {
				xml = "";
			}
			return xml;
		}
	}
	internal sealed class AdditionalNotesList : LineCollection {
		public AdditionalNotesList(object owner, string name, string groupName, string retName, string groupRetName, int addMode, int modMode, int queryMode)
		: base(owner, name, groupName, retName, groupRetName, addMode, modMode, queryMode)
		{}
		/// <summary>
		/// Creates Children on first use like ShipToAddressList.AddChild, but the note receives the
		/// string through SetValue instead of LoadXml.
		/// </summary>
		public override void AddChild(string value) {
			if (Children == null) {
				Children = new ObjectList();
			}
			AdditionalNotes note = new AdditionalNotes();
			note.SetMinVersion("12.0");
			((FieldBase)note).SetDependsOn("12.0");
			note.SetValue(value);
			Children.Add(note);
		}
		/// <summary>
		/// Returns an empty string when there are no children, and skips notes whose Specified flag
		/// is false. In TargetMode 1, XML without a &lt;NoteID&gt; element gets the id XML from
		/// MarkAsLocked put in front; if the id is still -1, nothing is added.
		/// </summary>
		internal override string BuildXml() {
			string result;
			if (Children == null) {
				result = "";
			} else {
				string xml = "";
				for (int i = 0; i < Children.GetCount(); i++) {
					AdditionalNotes note = (AdditionalNotes)Children.ItemAt(i);
					if (!note.Specified) {
						continue;
					}
					string noteXml = note.BuildXml();
					if (TargetMode == 1 && noteXml.IndexOf("<NoteID>") < 0) {
						noteXml = note.MarkAsLocked() + noteXml;
					}
					// Adds a wrapper only when the XML does not already start with the open tag or
					// the open-update tag. TargetMode 0 uses the plain tags, and any other mode
					// uses the update tags.
					if (!(noteXml.StartsWith(note.OpenTag()) || noteXml.StartsWith(note.OpenUpdateTag()))) {
						noteXml = (TargetMode == 0 ? note.OpenTag() : note.OpenUpdateTag()) + noteXml + (TargetMode == 0 ? note.CloseTag() : note.CloseUpdateTag());
					}
					xml += noteXml;
				}
				result = xml;
			}
			return result;
		}
		public int GetCount() {
			int count = Children.GetCount();
			return count;
		}
		/// <summary>
		/// Resizes the list the same way as ShipToAddressList.SetCount. With 4 notes,
		/// BuildXmlFor(2) truncates to 2, and BuildXmlFor(6) appends 2 notes gated at 12.0 that
		/// have no value set.
		/// </summary>
		public void BuildXmlFor(int count) {
			int missing = count - GetCount();
			if (missing < 0) {
				Children.Truncate(count);
			} else {
				while (missing > 0) {
					AdditionalNotes note = new AdditionalNotes();
					note.SetMinVersion("12.0");
					((FieldBase)note).SetDependsOn("12.0");
					Children.Add(note);
					missing--;
				}
			}
		}
	}
	#pragma warning restore 1591
}
