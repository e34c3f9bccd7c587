/*
 * Defines the fixed set of item-type values a report filter can carry, each held as a shared
 * static instance whose name is also passed to the ReportFilterElement base. Parse maps text to
 * one of those instances regardless of case, and throws through ErrorFactory when the text is null
 * or unknown. GetAllNames returns an upper-case list of the names that is built once. Because
 * Parse hands back the shared instances rather than new objects, callers get the same object for
 * the same name.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class ItemTypeFilter : ReportFilterElement
	{
		public static readonly ItemTypeFilter None = new ItemTypeFilter("None");
		public static readonly ItemTypeFilter AllExceptFixedAsset = new ItemTypeFilter("AllExceptFixedAsset");
		public static readonly ItemTypeFilter Assembly = new ItemTypeFilter("Assembly");
		public static readonly ItemTypeFilter Discount = new ItemTypeFilter("Discount");
		public static readonly ItemTypeFilter FixedAsset = new ItemTypeFilter("FixedAsset");
		public static readonly ItemTypeFilter Inventory = new ItemTypeFilter("Inventory");
		public static readonly ItemTypeFilter InventoryAndAssembly = new ItemTypeFilter("InventoryAndAssembly");
		public static readonly ItemTypeFilter NonInventory = new ItemTypeFilter("NonInventory");
		public static readonly ItemTypeFilter OtherCharge = new ItemTypeFilter("OtherCharge");
		public static readonly ItemTypeFilter Payment = new ItemTypeFilter("Payment");
		public static readonly ItemTypeFilter Sales = new ItemTypeFilter("Sales");
		public static readonly ItemTypeFilter SalesTax = new ItemTypeFilter("SalesTax");
		public static readonly ItemTypeFilter Service = new ItemTypeFilter("Service");
		/// <summary>
		/// Built once when the class is initialized. C# runs static initializers in textual order,
		/// so every instance above already exists here; moved above them, this line would call
		/// GetValue on null. The result reads "NONE, ALLEXCEPTFIXEDASSET, ASSEMBLY, ..., SALESTAX,
		/// SERVICE", with no trailing separator.
		/// </summary>
		private static readonly string allNames = ItemTypeFilter.None.GetValue().ToUpper() + ", " + ItemTypeFilter.AllExceptFixedAsset.GetValue().ToUpper() + 
			", " + ItemTypeFilter.Assembly.GetValue().ToUpper() + ", " + ItemTypeFilter.Discount.GetValue().ToUpper() + ", " + ItemTypeFilter.FixedAsset.GetValue().ToUpper() + 
			", " + ItemTypeFilter.Inventory.GetValue().ToUpper() + ", " + ItemTypeFilter.InventoryAndAssembly.GetValue().ToUpper() + ", " + ItemTypeFilter.NonInventory.GetValue().ToUpper() + 
			", " + ItemTypeFilter.OtherCharge.GetValue().ToUpper() + ", " + ItemTypeFilter.Payment.GetValue().ToUpper() + ", " + ItemTypeFilter.Sales.GetValue().ToUpper()
			 + ", " + ItemTypeFilter.SalesTax.GetValue().ToUpper() + ", " + ItemTypeFilter.Service.GetValue().ToUpper();
		private string value = "";
		/// <summary>
		/// Private, so the thirteen fields above are the only instances. The name goes both to the
		/// base, as the element's value, and to the local field that GetValue and ToString return.
		/// </summary>
		private ItemTypeFilter(string value) : base("ItemTypeFilter", value)
		{
			this.value = value;
		}

		public string GetValue()
		{
			string result = value;
			return result;
		}

		public static ItemTypeFilter Parse(string text)
		{
			if (text == null)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] { "EntityTypeFilterType" });
			}
			// Both the input and each stored name are lowered with the current culture before an
			// exact Equals, so "INVENTORY" and "inventory" both match. Spacing and spelling still
			// count: "Sales Tax" becomes "sales tax", equals no name and reaches the throw.
			string lowered = text.ToLower();
			ItemTypeFilter result;
			// Names are tested in declaration order and the first exact match wins. Because the
			// whole string must match, "inventory" stops at Inventory and can never match
			// InventoryAndAssembly, even though that name starts with it.
			if (ItemTypeFilter.None.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.None;
			}
			else if (ItemTypeFilter.AllExceptFixedAsset.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.AllExceptFixedAsset;
			}
			else if (ItemTypeFilter.Assembly.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.Assembly;
			}
			else if (ItemTypeFilter.Discount.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.Discount;
			}
			else if (ItemTypeFilter.FixedAsset.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.FixedAsset;
			}
			else if (ItemTypeFilter.Inventory.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.Inventory;
			}
			else if (ItemTypeFilter.InventoryAndAssembly.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.InventoryAndAssembly;
			}
			else if (ItemTypeFilter.NonInventory.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.NonInventory;
			}
			else if (ItemTypeFilter.OtherCharge.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.OtherCharge;
			}
			else if (ItemTypeFilter.Payment.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.Payment;
			}
			else if (ItemTypeFilter.Sales.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.Sales;
			}
			else if (ItemTypeFilter.SalesTax.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.SalesTax;
			}
			else if (ItemTypeFilter.Service.GetValue().ToLower().Equals(lowered))
			{
				result = ItemTypeFilter.Service;
			}
			else
			{
				// Unknown text, including the empty string, ends here. The message carries the
				// caller's original text, not the lowered copy.
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] { "ItemTypeFilterType", text });
			}
			return result;
		}

		public static string GetAllNames()
		{
			string result = ItemTypeFilter.allNames;
			return result;
		}

		/// <summary>
		/// Returns the name, so an instance used in string concatenation or formatting prints as,
		/// for example, "Service".
		/// </summary>
		public override string ToString()
		{
			string result = GetValue();
			return result;
		}
	}
}
