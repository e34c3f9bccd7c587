/*
 * Models QuickBooks line items as composite fields that emit request XML. InvoiceLine places its
 * inherited line fields in a fixed order and adds a LinkToTxn field. BarCodeElement wraps three
 * barcode fields in fixed BarCode tags. The two LineCollection subclasses create a different child
 * type on each AddChild call. ItemLineGroup2 also switches between group and inventory-assembly
 * line names through one flag. Before building, it copies that flag onto every child.
 * TextLineGroup joins its children's GetFullName strings.
 */
namespace QuickBooksConnector
{
    internal sealed class InvoiceLine : ServiceLineItem
    {
        private LinkToTxn TxnLink;

        public InvoiceLine()
        {
            this.Initialize("InvoiceLine", 1, 1, 2);
        }

        /// <summary>
        /// Initializes first so the fields exist before SetValue runs. The same string is then kept
        /// as EmptyOverride.
        /// </summary>
        public InvoiceLine(string value)
        {
            this.Initialize("InvoiceLine", 1, 1, 2);
            this.SetValue(value);
            this.EmptyOverride = value;
        }

        /// <summary>
        /// The base call must run first because most slots below reuse fields that the base sets
        /// up.
        /// </summary>
        protected internal override void OnInitialized()
        {
            base.OnInitialized();
            // The link is created with a null owner and is only sent from version 6.0 on.
            this.TxnLink = new LinkToTxn(null, "LinkToTxn", "LinkToTxn", 1, 2, 1);
            this.TxnLink.SetMinVersion("6.0");
            // FieldCount is reset to 0 and the array is refilled. The array holds exactly 22
            // slots, all filled below, so a new field needs a larger array. Changing the order
            // changes the order of the output elements.
            this.FieldCount = 0;
            this.Fields = new FieldBase[22];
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
            this.Fields[this.FieldCount++] = this.ClassRef;
            this.Fields[this.FieldCount++] = this.Amount;
            this.Fields[this.FieldCount++] = this.InventorySite;
            this.Fields[this.FieldCount++] = this.SerialNumber;
            this.Fields[this.FieldCount++] = this.LotNumber;
            this.Fields[this.FieldCount++] = this.ServiceDate;
            this.Fields[this.FieldCount++] = this.SalesTaxCodeRef;
            this.Fields[this.FieldCount++] = this.IsTaxable;
            this.Fields[this.FieldCount++] = this.OverrideItemAccountRef;
            this.Fields[this.FieldCount++] = this.Other1;
            this.Fields[this.FieldCount++] = this.Other2;
            this.Fields[this.FieldCount++] = this.TxnLink;
            this.SetElementName("InvoiceLine");
            ((AddModCompositeField)this).SetAlias("InvoiceLineGroup");
            ((AddModCompositeField)this).SetDependsOn("InvoiceLineRet");
            ((AddModCompositeField)this).SetAltName("InvoiceLineGroupRet");
        }

        /// <summary>
        /// Returns TxnLink.GetMaxLength, not a value of the line itself.
        /// </summary>
        public string GetMaxLength()
        {
            string result = this.TxnLink.GetMaxLength();
            return result;
        }

        /// <summary>
        /// Returns the link's transaction line id.
        /// </summary>
        public string GetValueXml()
        {
            string result = this.TxnLink.GetTxnLineId();
            return result;
        }

        /// <summary>
        /// Passes the string to TxnLink.SetMaxVersion.
        /// </summary>
        public void SetItemRefByName(string value)
        {
            this.TxnLink.SetMaxVersion(value);
        }

        /// <summary>
        /// Stores the string as the link's transaction line id.
        /// </summary>
        public void SetRefName(string value)
        {
            this.TxnLink.SetTxnLineId(value);
        }
    }

    internal sealed class BarCodeElement : CompositeField
    {
        internal TextField BarCodeValue;

        internal BoolField AssignEvenIfUsed;

        internal BoolField AllowOverride;

        /// <summary>
        /// The three child fields default to an empty string, false and false. The element requires
        /// version 12.0 and is marked as set as soon as it is built.
        /// </summary>
        public BarCodeElement(object owner, string name, string elementName, int option1, int option2, int option3) : base(owner, name, elementName, option1, option2, option3)
        {
            this.BarCodeValue = new TextField(this, "", "BarCodeValue", "BarCodeValue", 1, 1, 2);
            this.AssignEvenIfUsed = new BoolField(this, false, "AssignEvenIfUsed", "AssignEvenIfUsed", 1, 1, 2);
            this.AllowOverride = new BoolField(this, false, "AllowOverride", "AllowOverride", 1, 1, 2);
            this.Fields = new FieldBase[3];
            this.Fields[this.FieldCount++] = this.BarCodeValue;
            this.Fields[this.FieldCount++] = this.AssignEvenIfUsed;
            this.Fields[this.FieldCount++] = this.AllowOverride;
            this.SetMinVersion("12.0");
            this.MarkAsSet();
        }

        /// <summary>
        /// All four tag methods return the literal BarCode tag, whatever elementName the
        /// constructor got.
        /// </summary>
        public override string OpenTag()
        {
            string result = "<BarCode>";
            return result;
        }

        public override string CloseTag()
        {
            string result = "</BarCode>";
            return result;
        }

        public override string OpenUpdateTag()
        {
            string result = "<BarCode>";
            return result;
        }

        public override string CloseUpdateTag()
        {
            string result = "</BarCode>";
            return result;
        }

        public void SetBarCodeValue(string value)
        {
            this.BarCodeValue.AssignText(value);
        }

        public void SetAssignEvenIfUsed(bool value)
        {
            this.AssignEvenIfUsed.SetValue(value);
        }

        public void SetAllowOverride(bool value)
        {
            this.AllowOverride.SetValue(value);
        }

        /// <summary>
        /// Returns the text of BarCodeValue.
        /// </summary>
        public string GetMinLength()
        {
            string result = this.BarCodeValue.GetText();
            return result;
        }

        /// <summary>
        /// Returns AssignEvenIfUsed.GetMaxLength() as a bool.
        /// </summary>
        public bool IsOwnerTransient()
        {
            bool result = this.AssignEvenIfUsed.GetMaxLength();
            return result;
        }

        public bool IsAllowOverride()
        {
            bool result = this.AllowOverride.GetMaxLength();
            return result;
        }
    }

    internal sealed class ItemLineGroup2 : LineCollection
    {
        /// <summary>
        /// The flag is false by default, so line names start as ItemGroupLine only after
        /// SetAssemblyFlag(false) is called. The flag is also handed to each new child.
        /// </summary>
        internal bool AssemblyFlag = false;

        internal ItemLineGroup2(object owner, string name, string elementName, string detailName, string itemName, int option1, int option2, int option3) : base(owner, name, elementName, detailName, itemName, option1, option2, option3)
        {
        }

        /// <summary>
        /// Each child takes the flag as it stands when the child is added.
        /// </summary>
        public override void AddChild(string value)
        {
            this.Children.Add(new ItemGroupLine(value, this.AssemblyFlag));
        }

        internal override string BuildXml()
        {
            // Before the base builds the XML, every child gets the current flag again. This covers
            // children added before a later SetAssemblyFlag call.
            for (int i = 0; i < this.Children.b(); i++)
            {
                ((ItemGroupLine)this.Children.h(i)).SetInventoryAssembly(this.GetAssemblyFlag());
            }
            string result = base.BuildXml();
            return result;
        }

        public bool GetAssemblyFlag()
        {
            bool result = this.AssemblyFlag;
            return result;
        }

        /// <summary>
        /// The detail name and list id are set before the field is stored. For example, true gives
        /// ItemInventoryAssemblyLine for both, and false gives ItemGroupLine.
        /// </summary>
        public void SetAssemblyFlag(bool value)
        {
            bool flag = !value;
            if (!flag)
            {
                this.SetDetailName("ItemInventoryAssemblyLine");
                this.SetListId("ItemInventoryAssemblyLine");
            }
            else
            {
                this.SetDetailName("ItemGroupLine");
                this.SetListId("ItemGroupLine");
            }
            this.AssemblyFlag = value;
        }

        /// <summary>
        /// The flag is set before reading, so the names and the flag are already in place while
        /// ReadChildren runs.
        /// </summary>
        internal void AttachItem(XmlResponseReader reader, bool isAssembly)
        {
            this.SetAssemblyFlag(isAssembly);
            this.ReadChildren(reader);
        }
    }
}

namespace QuickBooksConnector
{
    internal sealed class TextLineGroup : LineCollection
    {
        internal TextLineGroup(object owner, string name, string elementName, string detailName, string itemName, int option1, int option2, int option3) : base(owner, name, elementName, detailName, itemName, option1, option2, option3)
        {
        }

        public override void AddChild(string value)
        {
            this.Children.Add(new ItemSalesTaxLink(value));
        }

        /// <summary>
        /// Does not call base.BuildXml. The result is only the children's GetFullName strings
        /// joined in order, or an empty string when there are no children.
        /// </summary>
        internal override string BuildXml()
        {
            string text = "";
            for (int i = 0; i < this.Children.b(); i++)
            {
                text += ((ItemSalesTaxLink)this.Children.h(i)).GetFullName();
            }
            string result = text;
            return result;
        }
    }
}
