namespace QuickBooksConnector
{
    /// <summary>
    /// The connector's item record: an item list element of one kind (ItemService, ItemInventory, ItemNonInventory, ...,
    /// by ItemType 1..11 as the search record numbers them; 1 when not set) with the fields every kind has.
    /// </summary>
    internal sealed class Item : QueryRequestBase
    {
        private static readonly string[] Kinds = { "Item", "ItemService", "ItemInventory", "ItemNonInventory", "ItemPayment", "ItemDiscount", "ItemSalesTax", "ItemSubtotal", "ItemOtherCharge", "ItemInventoryAssembly", "ItemGroup", "ItemSalesTaxGroup" };

        internal int ItemType = 1;
        internal TextField ListId;
        internal TextField TimeCreated;
        internal TextField TimeModified;
        internal TextField EditSequence;
        internal TextField ItemName;
        internal TextField FullName;
        internal BoolField IsActive;
        internal ReferenceField Parent;
        internal IntField Sublevel;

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
            fields = new FieldBase[] { ListId, TimeCreated, TimeModified, EditSequence, ItemName, FullName, IsActive, Parent, Sublevel };
            fieldCount = fields.Length;
        }

        /// <summary>The listener is not used; fields are built last.</summary>
        public Item(object context, object owner) : base(owner)
        {
            ClearFields();
        }

        /// <summary>The kind of item (1..11, see Kinds).</summary>
        public void SetItemType(int type)
        {
            if (type < 1 || type >= Kinds.Length)
                throw new QbErrorException(104, "Invalid value for ItemType.");
            ItemType = type;
        }

        /// <summary>A returned item of any kind (ItemServiceRet, ...) is read as this record, of that kind.</summary>
        protected internal override bool IsEntityElement(string name)
        {
            for (int i = 1; i < Kinds.Length; i++)
                if (name == Kinds[i])
                {
                    ItemType = i;
                    return true;
                }
            return false;
        }
    }
}
