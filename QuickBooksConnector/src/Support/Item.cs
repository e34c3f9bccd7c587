namespace QuickBooksConnector
{
    /// <summary>
    /// The connector's item record: an item list element of one kind (ItemService, ItemInventory, ItemNonInventory, ...,
    /// by ItemType 1..11 as the search record numbers them; 0, any kind, queries ItemQuery and must be set before an add).
    /// Besides the fields every kind has it holds the sales fields of each kind: SalesOrPurchase (Desc, Price, AccountRef)
    /// of services, non-inventory parts and other charges; the flat sales and purchase fields of inventory parts and
    /// assemblies; ItemDesc and the rate of discounts, sales taxes, payments, subtotals and groups; a group's lines.
    /// </summary>
    internal sealed class Item : QueryRequestBase
    {
        private static readonly string[] Kinds = { "Item", "ItemService", "ItemInventory", "ItemNonInventory", "ItemPayment", "ItemDiscount", "ItemSalesTax", "ItemSubtotal", "ItemOtherCharge", "ItemInventoryAssembly", "ItemGroup", "ItemSalesTaxGroup" };

        internal int ItemType = 0;
        internal TextField ListId;
        internal TextField TimeCreated;
        internal TextField TimeModified;
        internal TextField EditSequence;
        internal TextField ItemName;
        internal TextField FullName;
        internal BoolField IsActive;
        internal ReferenceField Parent;
        internal IntField Sublevel;
        internal TextField ItemDesc;
        internal SalesOrPurchaseInfo SalesOrPurchase;
        internal TextField SalesDesc;
        internal CurrencyField SalesPrice;
        internal ReferenceField IncomeAccount;
        internal TextField PurchaseDesc;
        internal CurrencyField PurchaseCost;
        internal ReferenceField CogsAccount;
        internal ReferenceField AssetAccount;
        internal TextField QuantityOnHand;
        internal ReferenceField Account;
        internal TextField DiscountRate;
        internal TextField TaxRate;
        internal ItemLineGroup2 GroupLines;

        internal override string EntityName()
        {
            return Kinds[ItemType];
        }

        protected internal override void ClearFields()
        {
            ListId = new TextField(this, "", "Id", "ListID", 2, 0, 2);
            TimeCreated = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
            TimeModified = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
            EditSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 2, 16);
            ItemName = new TextField(this, "", "Name", "Name", 0, 1, 2, 31);
            FullName = new TextField(this, "", "FullName", "FullName", 2, 2, 0);
            IsActive = new BoolField(this, true, "IsActive", "IsActive", 1, 1, 2);
            Parent = new ReferenceField(this, "", "Parent", "ParentRef", 1, 1, 2);
            Sublevel = new IntField(this, 0, "Sublevel", "Sublevel", 2, 2, 0);
            ItemDesc = new TextField(this, "", "ItemDesc", "ItemDesc", 1, 1, 2);
            SalesOrPurchase = new SalesOrPurchaseInfo(this);
            SalesDesc = new TextField(this, "", "SalesDesc", "SalesDesc", 1, 1, 2);
            SalesPrice = new CurrencyField(this, "", "SalesPrice", "SalesPrice", 1, 1, 2);
            IncomeAccount = new ReferenceField(this, "", "IncomeAccount", "IncomeAccountRef", 1, 1, 2);
            PurchaseDesc = new TextField(this, "", "PurchaseDesc", "PurchaseDesc", 1, 1, 2);
            PurchaseCost = new CurrencyField(this, "", "PurchaseCost", "PurchaseCost", 1, 1, 2);
            CogsAccount = new ReferenceField(this, "", "COGSAccount", "COGSAccountRef", 1, 1, 2);
            AssetAccount = new ReferenceField(this, "", "AssetAccount", "AssetAccountRef", 1, 1, 2);
            QuantityOnHand = new TextField(this, "", "QuantityOnHand", "QuantityOnHand", 1, 2, 2);
            Account = new ReferenceField(this, "", "Account", "AccountRef", 1, 1, 2);
            DiscountRate = new TextField(this, "", "DiscountRate", "DiscountRate", 1, 1, 2);
            TaxRate = new TextField(this, "", "TaxRate", "TaxRate", 1, 1, 2);
            GroupLines = new ItemLineGroup2(this, "ItemGroupLine", "", "ItemGroupLine", "", 1, 1, 2);
            GroupLines.SetAssemblyFlag(ItemType == 9);
            fields = new FieldBase[] { ListId, TimeCreated, TimeModified, EditSequence, ItemName, FullName, IsActive, Parent, Sublevel,
                ItemDesc, SalesOrPurchase, SalesDesc, SalesPrice, IncomeAccount, PurchaseDesc, PurchaseCost, CogsAccount, AssetAccount,
                QuantityOnHand, Account, DiscountRate, TaxRate, GroupLines };
            fieldCount = fields.Length;
        }

        /// <summary>The listener is not used; fields are built last.</summary>
        public Item(object context, object owner) : base(owner)
        {
            ClearFields();
        }

        /// <summary>The kind of item (1..11, see Kinds; 0 any kind).</summary>
        public void SetItemType(int type)
        {
            if (type < 0 || type >= Kinds.Length)
                throw new QbErrorException(104, "Invalid value for ItemType.");
            ItemType = type;
            GroupLines.SetAssemblyFlag(type == 9);
        }

        /// <summary>An item is added as one kind.</summary>
        public override void AddRequest()
        {
            if (ItemType == 0)
                throw new QbErrorException(201, "Required field ItemType not specified.");
            base.AddRequest();
        }

        /// <summary>A returned item (ItemServiceRet, ...) gives the record its kind before its fields are read.</summary>
        protected internal override void ParseObject(string xml, bool import)
        {
            System.Text.RegularExpressions.Match ret = System.Text.RegularExpressions.Regex.Match(xml ?? "", "^\\s*<(Item\\w*?)Ret[\\s>]");
            if (ret.Success)
                IsEntityElement(ret.Groups[1].Value);
            base.ParseObject(xml, import);
        }

        /// <summary>A returned item of any kind (ItemServiceRet, ...) is read as this record, of that kind.</summary>
        protected internal override bool IsEntityElement(string name)
        {
            for (int i = 1; i < Kinds.Length; i++)
                if (name == Kinds[i])
                {
                    SetItemType(i);
                    return true;
                }
            return false;
        }

        /// <summary>The SalesOrPurchase aggregate (SalesOrPurchaseMod in a modify): description, price and account.</summary>
        internal sealed class SalesOrPurchaseInfo : CompositeField
        {
            public SalesOrPurchaseInfo(object owner) : base(owner, "SalesOrPurchase", "SalesOrPurchase", 1, 1, 2)
            {
                Fields = new FieldBase[]
                {
                    new TextField(owner, "", "Desc", "Desc", 1, 1, 2),
                    new CurrencyField(owner, "", "Price", "Price", 1, 1, 2),
                    new ReferenceField(owner, "", "Account", "AccountRef", 1, 1, 2),
                };
                FieldCount = Fields.Length;
            }

            public override string OpenUpdateTag()
            {
                return "<SalesOrPurchaseMod>";
            }

            public override string CloseUpdateTag()
            {
                return "</SalesOrPurchaseMod>";
            }

            /// <summary>The account's name (or, with id, its list id).</summary>
            public string AccountRef(bool id)
            {
                ReferenceField account = (ReferenceField)Fields[2];
                return id ? account.GetListId() : account.GetMaxLength();
            }

            public void SetAccount(string name)
            {
                ((ReferenceField)Fields[2]).SetFullName(name);
            }
        }
    }
}
