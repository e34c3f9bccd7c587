/*
 * Represents a QuickBooks price level as a query entity. ClearFields creates ten field objects:
 * IDs and edit info, name, active flag, type, fixed percentage, a per-item list and a currency
 * reference. It stores them in the inherited fields array in that order and then routes version
 * "4.0" through SetQbxmlVersion. The constructor attaches an optional aQQ listener before calling
 * ClearFields, so every instance starts from that reset state. Getters and setters read and write
 * single field objects, and OnParsed hands a response reader to the per-item list so its children
 * are filled from the reply. SetQbxmlVersion rejects any version for which
 * QbConnection.IsFirstVersionNewer(s, "4.0") is false.
 */
namespace QuickBooksConnector
{
    /// <summary>
    /// Description of a price level object.
    /// </summary>
    internal sealed class PriceLevel : QueryRequestBase
    {
        #region Data Members

        // ID and time/edit info data members.
        private TextField listId;

        private TextField timeCreated;
        private TextField timeModified;
        private TextField editSequence;

        // General Info data members
        private TextField name;

        private BoolField isActive;
        private EnumField priceLevelType;
        private TextField fixedPercentage;

        // Per Item Price Adjustment data members
        private PriceLevelPerItemList perItemList;

        private ReferenceField currency;

        /// <summary>
        /// Index of the last slot filled by ClearFields; with ten fields appended it is 9.
        /// </summary>
        private int lastFieldIndex;
        #endregion

        #region Base(component) Methods

        /// <summary>
        /// The close-tag builders below embed this name, so changing it changes the request tags
        /// they produce.
        /// </summary>
        internal override string EntityName()
        {
            string s = "PriceLevel";
            return s;
        }

        public PriceLevel(object oParent, object lgC) : base(lgC)
        {
            // Only an aQQ parent becomes the listener; any other parent, including null, is
            // ignored and Listener is not assigned here.
            if (oParent is aQQ)
            {
                Listener = (aQQ) oParent;
            }

            // The accessors below dereference field members that exist only after this call.
            ClearFields();
        }

        protected internal override void ClearFields()
        {
            // The array holds exactly ten entries, one per append below; adding an eleventh append
            // without enlarging this size throws IndexOutOfRangeException.
            fields = new FieldBase[10];

            listId = new TextField(this, "", "Id", "ListID", 2, 0, 2);
            timeCreated = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
            timeModified = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
            editSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 2);

            name = new TextField(this, "", "Name", "Name", 0, 1, 2);
            isActive = new BoolField(this, true, "IsActive", "IsActive", 1, 1, 2);
            priceLevelType = new EnumField(this, 0, "PriceLevelType", "PriceLevelType", 2, 2, 0, 2);
            fixedPercentage = new TextField(this, "", "FixedPercentage", "PriceLevelFixedPercentage", 1, 1, 2);

            perItemList = new PriceLevelPerItemList(this, "PriceLevelPerItem", "", "PriceLevelPerItemRet", "", 1, 1, 2);

            currency = new ReferenceField(this, "", "Currency", "CurrencyRef", 1, 1, 2);

            priceLevelType.SetOption("", 0);
            priceLevelType.SetOption("FixedPercentage", 1);
            priceLevelType.SetOption("PerItem", 2);

            currency.SetMinVersion("8.0");
            currency.MarkAsSet();

            // fieldCount restarts at 0 and each append moves it on by one, so it ends at 10 and
            // the append order here is the field order.
            fieldCount = 0;
            fields[fieldCount++] = listId;
            fields[fieldCount++] = timeCreated;
            fields[fieldCount++] = timeModified;
            fields[fieldCount++] = editSequence;
            fields[fieldCount++] = name;
            fields[fieldCount++] = isActive;
            fields[fieldCount++] = priceLevelType;
            fields[fieldCount++] = fixedPercentage;
            fields[fieldCount++] = perItemList;
            fields[fieldCount++] = currency;
            lastFieldIndex = fieldCount - 1;

            // Every reset routes "4.0" through the version check in SetQbxmlVersion below.
            SetQbxmlVersion("4.0");
        }

        public override void SetQbxmlVersion(string s)
        {
            // The check runs before the base stores the value, so a rejected version throws error
            // 752 and leaves the previously stored version in place.
            if (!QbConnection.IsFirstVersionNewer(s, "4.0"))
            {
                throw new QbErrorException(752, "The PriceLevel component requires that QBXMLVersion be 4.0 or higher.");
            }

            base.SetQbxmlVersion(s);
        }
        #endregion

        #region Properties

        public string IsExtendedRegion()
        {
            string s = listId.GetText();
            return s;
        }

        public bool GetIsActive()
        {
            bool b = isActive.GetMaxLength();
            return b;
        }

        /// <summary>
        /// Callers see the integers registered in ClearFields: 0 for the empty option, 1 for
        /// FixedPercentage and 2 for PerItem.
        /// </summary>
        public int GetPriceLevelType()
        {
            int i = priceLevelType.J();
            return i;
        }

        public string GetFixedPercentage()
        {
            string s = fixedPercentage.GetText();
            return s;
        }

        public string GetName()
        {
            string s = name.GetText();
            return s;
        }

        public void SetIsActive(bool b)
        {
            isActive.SetValueInternal(b);
        }

        /// <summary>
        /// Takes the same integers GetPriceLevelType returns: 0 empty, 1 FixedPercentage, 2
        /// PerItem.
        /// </summary>
        public void SetPriceLevelType(int i)
        {
            priceLevelType.r(i);
        }

        /// <summary>
        /// Setting a fixed percentage first empties the per-item children, so a per-item list and a
        /// fixed percentage are not kept together through this setter.
        /// </summary>
        public void LoadResponse(string s)
        {
            perItemList.GetChildren().Clear();
            fixedPercentage.SetText(s);
        }

        public void SetName(string s)
        {
            name.SetText(s);
        }

        /// <summary>
        /// The children come from OnParsed when a response is read, and LoadResponse empties them.
        /// </summary>
        public ObjectList GetPerItemList()
        {
            ObjectList a = perItemList.GetChildren();
            return a;
        }
        #endregion
        #region -Ref Modifications

        internal override string GetCloseTag()
        {
            // Example: with EntityName "PriceLevel" this yields "</ListID></PriceLevelQueryRq>",
            // closing a ListID element and then the query request.
            string s = "</ListID></" + EntityName() + "QueryRq>";
            return s;
        }

        internal override string FullNameCloseXml()
        {
            // Same shape as GetCloseTag but closes a FullName element, giving
            // "</FullName></PriceLevelQueryRq>".
            string s = "</FullName></" + EntityName() + "QueryRq>";
            return s;
        }

        protected internal override void OnParsed(XmlResponseReader _priceLevelPerItem)
        {
            // Only the per-item list is handed the reader here.
            perItemList.ReadChildren(_priceLevelPerItem);
        }
        #endregion
    }
}
