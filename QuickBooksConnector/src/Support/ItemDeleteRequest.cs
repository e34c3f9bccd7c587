using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>
    /// The item component the item operations use (AddItemCommand, ItemSearch, GetItem, ItemUpdateRequest, DeleteItem,
    /// through ItemCommandBase): the connector's Item record of one kind, its sales fields and a group's lines.
    /// </summary>
    internal sealed class ItemDeleteRequest : ObjectComponent<Item>
    {
        public ItemDeleteRequest() : base(new Item(null, new object()))
        {
        }

        /// <summary>Custom fields (name, value) written to the item once QuickBooks holds it.</summary>
        internal readonly List<KeyValuePair<string, string>> PendingCustomFields = new List<KeyValuePair<string, string>>();

        // ---- connection, settings and requests ----

        public string ci(string setting) { return Config(setting); }
        public string AddOption(string setting) { return Config(setting); }
        public void cw(string connection) { SetConnection(connection); }
        public void cf(string version) { SetQbxmlVersion(version); }

        /// <summary>Builds the add request (nothing is sent): it is then read by GetXml.</summary>
        public void BuildRequest()
        {
            Record.SetRequestMode(1);
            try
            {
                AddObject();
            }
            finally
            {
                Record.SetRequestMode(0);
            }
        }

        /// <summary>The add request as built (see BuildRequest), built first when it was not.</summary>
        public string GetXml()
        {
            if (RequestXml() == null || RequestXml().Length == 0)
                BuildRequest();
            return RequestXml();
        }

        /// <summary>Adds the item to QuickBooks.</summary>
        public void Add() { AddObject(); }

        /// <summary>Modifies the item (read first by its id) in QuickBooks.</summary>
        public void nh() { UpdateObject(); }

        /// <summary>Deletes the item from QuickBooks.</summary>
        public void nm() { DeleteObject(); }

        /// <summary>Reads the item of the id, or of the full name, from QuickBooks.</summary>
        public void cd(string id) { GetObject(id); }
        public void ca(string name) { Record.GetByName(name); }
        public void SetFullName(string name) { ca(name); }

        /// <summary>Loads an item a search returned (its ItemXxxRet).</summary>
        public void SetResponseXml(string xml) { LoadResponse(xml); }

        public string RequestXmlText() { return RequestXml(); }
        public string ResponseXmlText() { return ResponseXml(); }
        public void SetCustomFieldValue(string name, string value) { SetCustomField(name, value); }

        // ---- fields ----

        /// <summary>The kind: 1 service, 2 inventory, ... 11 sales tax group (see Item); its name (Service, ...).</summary>
        public int ItemType() { return Record.ItemType; }
        public void SetItemType(int type) { Record.SetItemType(type); }
        public string TypeName() { return Record.ItemType == 0 ? "" : Record.EntityName().Substring(4); }

        public string Id() { return Value("Id"); }
        public void SetName(string value) { SetValue("Name", value); }
        public void J(string value) { SetName(value); }
        public string Name() { return Value("Name"); }
        public void SetIsActive(bool value) { SetBoolValue("IsActive", value); }
        public void SetParentName(string value) { SetValue("ParentName", value); }
        public void SetParentId(string value) { SetValue("ParentId", value); }

        private bool IsInventory { get { return Record.ItemType == 2 || Record.ItemType == 9; } }
        private bool HasSalesOrPurchase { get { return Record.ItemType == 1 || Record.ItemType == 3 || Record.ItemType == 8; } }

        /// <summary>The description: SalesDesc of inventory, SalesOrPurchase's Desc of services (...), ItemDesc of others.</summary>
        public void SetDescription(string value)
        {
            if (IsInventory)
                SetValue("SalesDesc", value);
            else if (HasSalesOrPurchase)
                Record.SalesOrPurchase.SetChildValue("Desc", value ?? "");
            else
                SetValue("ItemDesc", value);
        }

        public string Description()
        {
            return IsInventory ? Value("SalesDesc") : HasSalesOrPurchase ? StringHelpers.nn(Record.SalesOrPurchase.GetChildXml("Desc")) : Value("ItemDesc");
        }

        /// <summary>The price: SalesPrice, SalesOrPurchase's Price, a discount's DiscountRate or a sales tax's TaxRate.</summary>
        public void SetPrice(string value)
        {
            if (IsInventory)
                SetValue("SalesPrice", value);
            else if (HasSalesOrPurchase)
                Record.SalesOrPurchase.SetChildValue("Price", value ?? "");
            else if (Record.ItemType == 5)
                SetValue("DiscountRate", value);
            else if (Record.ItemType == 6)
                SetValue("TaxRate", value);
        }

        public string Price()
        {
            if (IsInventory)
                return Value("SalesPrice");
            if (HasSalesOrPurchase)
                return StringHelpers.nn(Record.SalesOrPurchase.GetChildXml("Price"));
            return Record.ItemType == 5 ? Value("DiscountRate") : Record.ItemType == 6 ? Value("TaxRate") : "";
        }

        /// <summary>The account: an inventory part's income account, SalesOrPurchase's account, or AccountRef of others.</summary>
        public void SetAccount(string name)
        {
            if (IsInventory)
                SetValue("IncomeAccountName", name);
            else if (HasSalesOrPurchase)
                Record.SalesOrPurchase.SetAccount(name);
            else
                SetValue("AccountName", name);
        }

        public string AccountName()
        {
            return IsInventory ? Value("IncomeAccountName") : HasSalesOrPurchase ? StringHelpers.nn(Record.SalesOrPurchase.AccountRef(false)) : Value("AccountName");
        }

        public void SetCogsAccount(string name) { SetValue("COGSAccountName", name); }
        public string CogsAccount() { return Value("COGSAccountName"); }
        public void SetAssetAccount(string name) { SetValue("AssetAccountName", name); }
        public string AssetAccount() { return Value("AssetAccountName"); }
        public void SetPurchaseDescription(string value) { SetValue("PurchaseDesc", value); }
        public string PurchaseDescription() { return Value("PurchaseDesc"); }
        public void SetPurchaseCost(string value) { SetValue("PurchaseCost", value); }
        public string PurchaseCost() { return Value("PurchaseCost"); }

        // ---- a group's (or assembly's) lines ----

        public int LineItemCount() { return Count(Record.GroupLines); }
        public string LineItemName(int index) { return ChildRef(Record.GroupLines, index, "Item", false); }
        public string LineItemId(int index) { return ChildRef(Record.GroupLines, index, "Item", true); }
        public string LineQuantity(int index) { return ChildValue(Record.GroupLines, index, "Quantity"); }
    }
}
