/*
 * Represents a transaction item line built on ServiceLineItem. It lists twenty inherited fields in
 * a fixed order and adds a tri-state IsManuallyClosed value that is kept outside that list. The
 * text constructor passes its data to SetValue and also keeps it as EmptyOverride. BuildXml sets
 * TargetMode to 1 before delegating to the base, and GetElementType falls back to "ItemLineMod"
 * when the base reports null.
 */
namespace QuickBooksConnector
{
	/// <summary>
	/// Provides access to the ItemLine Aggregate in QuickBooks.
	/// </summary>
	internal sealed class ItemLine:QuickBooksConnector.ServiceLineItem
	{
		// Aggregate columns

		private QuickBooksConnector.TriStateField IsManuallyClosed = null;
		
		/// <summary>
		/// The internal data constructor.
		/// </summary>
		public ItemLine()
		{
			this.Initialize("Items Undefined", 1, 1, 2);
		}
		
		public ItemLine(string z):this()
		{
			this.SetValue(z);
			this.EmptyOverride = z;
		}		
			
		public override string GetElementType()
		{
			string n = base.GetElementType();
			string nRetValue = n == null ? "ItemLineMod" : n;
			return nRetValue;
		}
		
		internal override string BuildXml()
		{
			this.TargetMode = 1;
			string m = base.BuildXml();
			return m;
		}
		
		protected internal override void OnInitialized()
		{
			base.OnInitialized();			
			this.IsManuallyClosed = new QuickBooksConnector.TriStateField(null, 0, "IsManuallyClosed", "IsManuallyClosed",  2, 1, 2);
			
			// FieldCount is reset and Fields replaced after base.OnInitialized, so the order below
			// is the one this class uses. The array holds exactly the twenty entries assigned
			// here.
			this.FieldCount = 0;

			this.Fields = new QuickBooksConnector.FieldBase[20];
			this.Fields[this.FieldCount++] = this.PrimaryField;
			this.Fields[this.FieldCount++] = this.ItemRef;
			this.Fields[this.FieldCount++] = this.ReferenceField;
			this.Fields[this.FieldCount++] = this.Description;
			this.Fields[this.FieldCount++] = this.ExtraField;
			this.Fields[this.FieldCount++] = this.SecondaryField;
			this.Fields[this.FieldCount++] = this.OverrideUOMSet;
			this.Fields[this.FieldCount++] = this.Rate;
			this.Fields[this.FieldCount++] = this.RatePercent;
			this.Fields[this.FieldCount++] = this.PriceLevel;
			this.Fields[this.FieldCount++] = this.Cost;
			this.Fields[this.FieldCount++] = this.CustomerRef;
			this.Fields[this.FieldCount++] = this.ClassRef;
			this.Fields[this.FieldCount++] = this.Amount;
			this.Fields[this.FieldCount++] = this.ServiceDate;
			this.Fields[this.FieldCount++] = this.SalesTaxCodeRef;
			this.Fields[this.FieldCount++] = this.BillableStatus;
			this.Fields[this.FieldCount++] = this.OverrideItemAccountRef;
			this.Fields[this.FieldCount++] = this.Other1;
			this.Fields[this.FieldCount++] = this.Other2;
		}

		public int GetMinLength()
		{
			// IsManuallyClosed is private and not in Fields, so it is read only here and written
			// only by BuildXmlFor.
			int nIsManuallyClosed = this.IsManuallyClosed.GetState2();
			return nIsManuallyClosed;
		}
		public void BuildXmlFor(int value)
		{
			this.IsManuallyClosed.SetState2(value);
		}
	} // End of class ItemLine
} // End of namespace QuickBooksConnector
