/*
 * Represents one group line holding an item reference and a quantity, and switches its own element
 * name and the reference's element name between an item-group form and an inventory-assembly form.
 * OnInitialized builds the two fields and applies the group form. The data constructor then picks
 * the form from its flag before passing the text to SetValue, so the chosen names are in place
 * when the data is applied. The tag methods build their tags from whichever element name was set
 * last.
 */
namespace QuickBooksConnector
{
using System;




	
	/// <summary>
	/// Provides access to the ItemGroupLine Aggregate in QuickBooks.
	/// </summary>
	internal sealed class ItemGroupLine:QuickBooksConnector.AddModCompositeField,ICloneable
	{
		private QuickBooksConnector.ReferenceField ItemRef;

		// Aggregate columns
		
		/// <summary>
		/// The internal data constructor.
		/// </summary>
		public ItemGroupLine()
		{
			this.Initialize("ItemGroupLine", 1, 1, 2);
		}
		
		/// <summary>
		/// The internal data constructor.
		/// </summary>
		public ItemGroupLine(string data, bool fXML):this()
		{
			SetInventoryAssembly(fXML);
			SetValue(data);
		}
		
		public object Clone()
		{
			// MemberwiseClone makes a shallow copy, so the clone shares ItemRef and ExtraField
			// with the original, and a value set through either object shows in both.
			object oCLone = this.MemberwiseClone();
			return oCLone;
		}
		
		protected internal override void OnInitialized()
		{			
			// SetInventoryAssembly at the end of this method sets ItemRef's element name, so
			// ItemRef must be created first. Fields is sized for exactly these two entries, so
			// adding a field means enlarging the array.
			this.ItemRef = new QuickBooksConnector.ReferenceField(null, "", "Item", "ItemRef",  1, 0, 2);
			
			this.ExtraField = new QuickBooksConnector.DecimalField(null, "", "Quantity", "Quantity",  1, 1, 2);
			
			this.FieldCount = 0;
			
			this.Fields = new QuickBooksConnector.FieldBase[2];
			this.Fields[this.FieldCount++] = ItemRef;
			this.Fields[this.FieldCount++] = this.ExtraField;
			SetInventoryAssembly(false);
		}
		
		public string IsLocked()
		{
			string strQuantity = this.ExtraField.GetXmlOrEmpty();
			return strQuantity;
		}
		public string GetMinLength()
		{
			string strItemRefListId = this.ItemRef.GetMaxLength();
			return strItemRefListId;
		}
		public string MarkAsSet()
		{
			string strItemRefFullName = this.ItemRef.GetListId();
			return strItemRefFullName;
		}
		
		public void SetValueOverride(string fullvalue)
		{
			this.ExtraField.SetAmountValue(fullvalue);
		}
		public void SetDependsOn(string strListId)
		{
			this.ItemRef.SetFullName(strListId);
		}
		public void SetItemListId(string fullvalue)
		{
			this.ItemRef.SetMaxVersion(fullvalue);
		}
		
		
		public void SetInventoryAssembly(bool fXML)
		{
			if (fXML)
			{
				// The base. prefix is needed here: this class's own SetDependsOn writes ItemRef's
				// full name rather than the inherited setting.
				base.SetDependsOn("ItemInventoryAssemblyLine");
				this.SetElementName("ItemInventoryAssemblyLine");
				this.ItemRef.SetElementName("ItemInventoryRef");
			}
			else
			{
				base.SetDependsOn("ItemGroupLine");
				this.SetElementName("ItemGroupLine");
				this.ItemRef.SetElementName("ItemRef");
			}
		}
		
		public override string OpenTag()
		{
			string strRet = "<" + this.GetElementName() + ">";
			return (strRet);
		}
		public override string CloseTag()
		{
			string strRet = "</" + this.GetElementName() + ">";
			return (strRet);
		}
		/// <summary>
		/// The update tags are the same as the plain ones, so both forms use the current element
		/// name.
		/// </summary>
		public override string OpenUpdateTag()
		{
			string strRet = this.OpenTag();
			return (strRet);
		}
		public override string CloseUpdateTag()
		{
			string strRet = this.CloseTag();
			return (strRet);
		}
	} // End of class ItemGroupLine
} // End of namespace QuickBooksConnector
