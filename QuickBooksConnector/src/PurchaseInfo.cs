/*
 * Groups an item's purchase details: cost, description, date, preferred vendor, and expense, Cogs
 * and asset accounts. It is not a composite field: the constructor builds seven separate fields,
 * each with this object as its first argument and "N/A" as its element name. Each reference field
 * is reached through fixed calls. A plain getter uses GetListId, a Ref getter GetMaxLength, a Name
 * getter GetXmlOrEmpty, a Ref setter SetMaxVersion and a plain setter SetFullName. Cost, date and
 * description are set through SetValue.
 */
namespace QuickBooksConnector
{
	using System;
	
	
	
	/// <summary>
	/// Provides access to the purchase information of an item in QuickBooks.
	/// </summary>
	internal sealed class PurchaseInfo : ICloneable
	{
		
		internal QuickBooksConnector.CurrencyField PurchaseCost = null;
		internal QuickBooksConnector.TextField PurchaseDescription = null;

		internal QuickBooksConnector.DateField PurchaseDate = null;
		internal QuickBooksConnector.ReferenceField PreferredVendor = null;
		
		internal QuickBooksConnector.ReferenceField ExpenseAccount = null;
		internal QuickBooksConnector.ReferenceField CogsAccount = null;
		internal QuickBooksConnector.ReferenceField AssetAccount = null;

		// Aggregate columns
		
		/// <summary>
		/// The internal data constructor.
		/// </summary>
		public PurchaseInfo()
		{
			// ExpenseAccount alone is built with 0, 2, 2; the other fields use 0, 0, 2.
			this.PurchaseDate = new QuickBooksConnector.DateField(this, "", "PurchaseDate", "N/A", 0, 0, 2);
			this.PurchaseCost = new QuickBooksConnector.CurrencyField(this, "", "PurchaseCost", "N/A", 0, 0, 2);
			this.PurchaseDescription = new QuickBooksConnector.TextField(this, "", "PurchaseDescription", "N/A", 0, 0, 2);
			this.PreferredVendor = new QuickBooksConnector.ReferenceField(this, "", "PurchasePreferredVendor", "N/A", 0, 0, 2);
			this.ExpenseAccount = new QuickBooksConnector.ReferenceField(this, "", "PurchaseExpenseAccount", "N/A", 0, 2, 2);
			this.CogsAccount = new QuickBooksConnector.ReferenceField(this, "", "PurchaseCOGSAccount", "N/A", 0, 0, 2);
			this.AssetAccount = new QuickBooksConnector.ReferenceField(this, "", "PurchaseAssetAccount", "N/A", 0, 0, 2);
		}
		
		public object Clone()
		{
			// The copy is shallow, so it shares all seven fields with the original, and those
			// fields were built with the original object as their first argument. A value set
			// through the clone therefore changes the original too.
			object oCLone = this.MemberwiseClone();
			return oCLone;
		}
		
		public string GetPurchaseCost()
		{
			// The cost is read through IsOwnerAvailable, the same call LinkedTransaction and
			// JournalLine use for their amounts.
			string strPurchaseCost = this.PurchaseCost.IsOwnerAvailable();
			return strPurchaseCost;
		}
		public string GetPurchaseDate()
		{
			string strPurchaseDate = this.PurchaseDate.GetText();
			return strPurchaseDate;
		}
		public string GetPurchaseDescription()
		{
			string strPurchaseDescription = this.PurchaseDescription.GetText();
			return strPurchaseDescription;
		}
		public string GetAssetAccount()
		{
			string strPurchaseAssetAccountFullName = this.AssetAccount.GetListId();
			return strPurchaseAssetAccountFullName;
		}
		public string GetAssetAccountRef()
		{
			string strPurchaseAssetAccountListId = this.AssetAccount.GetMaxLength();
			return strPurchaseAssetAccountListId;
		}
		
		public string GetCogsAccount()
		{
			string strPurchaseCOGSAccountFullName = this.CogsAccount.GetListId();
			return strPurchaseCOGSAccountFullName;
		}
		public string GetCogsAccountRef()
		{
			string strPurchaseCOGSAccountListId = this.CogsAccount.GetMaxLength();
			return strPurchaseCOGSAccountListId;
		}
		
		public string GetExpenseAccount()
		{
			string strPurchaseExpenseAccountFullName = this.ExpenseAccount.GetListId();
			return strPurchaseExpenseAccountFullName;
		}
		public string GetExpenseAccountRef()
		{
			string strPurchaseExpenseAccountListId = this.ExpenseAccount.GetMaxLength();
			return strPurchaseExpenseAccountListId;
		}
		public string GetVendor()
		{
			string strPurchasePreferredVendorFullName = this.PreferredVendor.GetListId();
			return strPurchasePreferredVendorFullName;
		}
		public string GetVendorRef()
		{
			string strPurchasePreferredVendorListId = this.PreferredVendor.GetMaxLength();
			return strPurchasePreferredVendorListId;
		}
		
		public void SetAssetAccountRef(string fullvalue)
		{
			this.AssetAccount.SetMaxVersion(fullvalue);
		}
		public void SetAssetAccount(string strListId)
		{
			this.AssetAccount.SetFullName(strListId);
		}
		
		public void SetCogsAccountRef(string fullvalue)
		{
			this.CogsAccount.SetMaxVersion(fullvalue);
		}
		public void SetCogsAccount(string strListId)
		{
			this.CogsAccount.SetFullName(strListId);
		}
		
		public void SetExpenseAccountRef(string fullvalue)
		{
			this.ExpenseAccount.SetMaxVersion(fullvalue);
		}
		public void SetExpenseAccount(string strListId)
		{
			this.ExpenseAccount.SetFullName(strListId);
		}
		
		public void SetVendorRef(string fullvalue)
		{
			this.PreferredVendor.SetMaxVersion(fullvalue);
		}
		public void SetVendor(string strListId)
		{
			this.PreferredVendor.SetFullName(strListId);
		}
		
		public void SetDescription(string inValue)
		{
			// Unlike the reference setters, these three setters use SetValue. Their getters read
			// back through GetText, or through IsOwnerAvailable for the cost.
			this.PurchaseDescription.SetValue(inValue);
		}
		public void SetPurchaseDate(string strValue)
		{
			this.PurchaseDate.SetValue(strValue);
		}
		public void SetPurchaseCost(string strValue)
		{
			this.PurchaseCost.SetValue(strValue);
		}
		public string GetAssetAccountName()
		{
			// The Name getters return GetXmlOrEmpty from the reference field, a third way of
			// reading it besides GetListId and GetMaxLength.
			string strPurchaseAssetAccountRef = this.AssetAccount.GetXmlOrEmpty();
			return strPurchaseAssetAccountRef;
		}
		public string GetCogsAccountName()
		{
			string strPurchaseCOGSAccountRef = this.CogsAccount.GetXmlOrEmpty();
			return strPurchaseCOGSAccountRef;
		}
		public string GetExpenseAccountName()
		{
			string strPurchaseExpenseAccountRef = this.ExpenseAccount.GetXmlOrEmpty();
			return strPurchaseExpenseAccountRef;
		}
		public string GetVendorName()
		{
			string strPurchasePreferredVendorRef = this.PreferredVendor.GetXmlOrEmpty();
			return strPurchasePreferredVendorRef;
		}
	} // End of class PurchaseInfo
} // End of namespace QuickBooksConnector
