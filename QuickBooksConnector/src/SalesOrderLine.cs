/*
 * Extends ServiceLineItem for sales order lines with a manually-closed tri-state and an invoiced
 * amount. It rebuilds the line's field table so both new fields sit after the inherited ones.
 */
namespace QuickBooksConnector {
	internal sealed class SalesOrderLine : ServiceLineItem {
		private TriStateField manuallyClosed;
		private CurrencyField invoicedAmount;

		public SalesOrderLine() {
			Initialize("SalesOrderLine", 1, 1, 2);
		}

		public SalesOrderLine(string line):this() {
			SetValue(line);
			EmptyOverride = line;
		}

		protected internal override void OnInitialized() {
			// Runs after base.OnInitialized. FieldCount restarts at 0, and the twenty assignments
			// fill the 20-slot array exactly, leaving FieldCount at 20. Both new fields are
			// created with a null owner.
			base.OnInitialized();
			manuallyClosed=new TriStateField(null,0,"IsManuallyClosed","IsManuallyClosed",2,1,2);
			invoicedAmount=new CurrencyField(null,"","InvoicedAmount","Invoiced",2,2,0);
			this.FieldCount=0;
			Fields=new FieldBase[20];
			Fields[FieldCount++] = PrimaryField;
			Fields[FieldCount++] = ItemRef;
			Fields[FieldCount++] = ReferenceField;
			Fields[FieldCount++] = Description;
			Fields[FieldCount++] = ExtraField;
			Fields[FieldCount++] = SecondaryField;
			Fields[FieldCount++] = OverrideUOMSet;
			Fields[FieldCount++] = Rate;
			Fields[FieldCount++] = RatePercent;
			Fields[FieldCount++] = PriceLevel;
			Fields[FieldCount++] = ClassRef;
			Fields[FieldCount++] = Amount;
			Fields[FieldCount++] = InventorySite;
			Fields[FieldCount++] = SerialNumber;
			Fields[FieldCount++] = LotNumber;
			Fields[FieldCount++] = SalesTaxCodeRef;
			Fields[FieldCount++] = invoicedAmount;
			Fields[FieldCount++] = manuallyClosed;
			Fields[FieldCount++] = Other1;
			Fields[FieldCount++] = Other2;
		}

		public int GetOwner() {
			int r = this.manuallyClosed.GetState2();
			return r;
		}

		public string GetFlags() {
			// Returns the invoiced amount. SalesOrder.ReadProperty casts to ServiceLineItem, so
			// its GetFlags call does not reach this member.
			string ret = this.invoicedAmount.IsOwnerAvailable();
			return ret;
		}

		public void SetManuallyClosed(int iv) {
			// CheckEditable runs before the state is changed, so anything it raises happens before
			// the write.
			this.CheckEditable();
			this.manuallyClosed.SetState2(iv);
		}
	}

}
