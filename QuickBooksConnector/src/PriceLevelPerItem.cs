/*
 * Models one per-item price adjustment inside a price level. OnInitialized creates five fields:
 * item reference, custom price, custom price percent, adjust percentage and an adjust-relative-to
 * option. It fills Fields in that order. Both constructors run Initialize with the
 * PriceLevelPerItem name, and the string constructor also passes its argument to SetValue. The
 * price and percent setters blank the competing adjustment fields, and BuildXmlWithOwner checks
 * the price fields before the base produces the XML.
 */
using System;

namespace QuickBooksConnector
{
    internal sealed class PriceLevelPerItem : AddModCompositeField, ICloneable
    {
        #region Data Members

        internal ReferenceField item;
        internal CurrencyField customPrice;
        internal DecimalField customPricePercent;
        internal DecimalField adjustPercentage;
        internal EnumField adjustRelativeTo;
        #endregion
        public PriceLevelPerItem()
        {
            Initialize("PriceLevelPerItem", 1, 1, 2);
        }

        public PriceLevelPerItem(string strTypeName) : this()
        {
            SetValue(strTypeName);
        }

        public object Clone()
        {
            // MemberwiseClone copies field references, so a clone shares the same field objects as
            // the original and changes through one show in the other.
            object o = MemberwiseClone();
            return o;
        }
        #region Composite Field Methods

        public override string OpenTag()
        {
            string s = "<" + GetPrefix() + ">";
            return s;
        }

        public override string CloseTag()
        {
            string s = "</" + GetPrefix() + ">";
            return s;
        }

        /// <summary>
        /// Add and update output use identical tags; for a prefix X both give &lt;X&gt; and
        /// &lt;/X&gt;.
        /// </summary>
        public override string OpenUpdateTag()
        {
            string s = OpenTag();
            return s;
        }

        public override string CloseUpdateTag()
        {
            string s = CloseTag();
            return s;
        }

        protected internal override void OnInitialized()
        {
            // These fields are created with a null parent, unlike the owning entity's fields,
            // which pass this.
            item = new ReferenceField(null, "", "Item", "ItemRef", 1, 0, 2);
            customPrice = new CurrencyField(null, "", "CustomPrice", "CustomPrice", 1, 1, 2);
            customPricePercent = new DecimalField(null, "", "CustomPricePercent", "CustomPricePercent", 1, 1, 2);
            adjustPercentage = new DecimalField(null, "", "AdjustPercentage", "AdjustPercentage", 2, 1, 1);
            adjustRelativeTo = new EnumField(null, 0, "AdjustRelativeTo", "AdjustRelativeTo", 2, 1, 1, 3);

            // Values 0 to 3 map to the empty option, StandardPrice, Cost and CurrentCustomPrice;
            // the setters below pass 0, the empty option.
            adjustRelativeTo.SetOption("", 0);
            adjustRelativeTo.SetOption("StandardPrice", 1);
            adjustRelativeTo.SetOption("Cost", 2);
            adjustRelativeTo.SetOption("CurrentCustomPrice", 3);

            FieldCount = 0;
            // Sized for exactly the five fields appended next, so FieldCount ends at 5.
            Fields = new FieldBase[5];
            Fields[FieldCount++] = item;
            Fields[FieldCount++] = customPrice;
            Fields[FieldCount++] = customPricePercent;
            Fields[FieldCount++] = adjustPercentage;
            Fields[FieldCount++] = adjustRelativeTo;
        }

        public override string BuildXmlWithOwner(object o)
        {
            string s;
            bool b = (customPrice.IsMissing() || customPricePercent.IsMissing());

            if (!b)
            {
                throw new QbErrorException(201, "You must set either the CustomPrice or CustomPricePercent for each PriceLevel item.");
            }

            // The base builds the XML only after the check passes; otherwise error 201 stops the
            // build.
            s = base.BuildXmlWithOwner(o);

            return s;
        }
        #endregion

        #region Properties

        public string IsOwnerSelected()
        {
            string s = item.GetMaxLength();
            return s;
        }

        public string GetValueXml()
        {
            string s = item.GetListId();
            return s;
        }

        public string IsLocked()
        {
            string s = customPrice.IsOwnerAvailable();
            return s;
        }

        public string GetCustomPricePercent()
        {
            string s = customPricePercent.GetMinLength();
            return s;
        }

        public void SetValueOverride(string s)
        {
            item.SetMaxVersion(s);
        }

        public void SetItemFullName(string s)
        {
            item.SetFullName(s);
        }

        /// <summary>
        /// Example: SetElementName("12.50") stores the price and blanks AdjustPercentage,
        /// CustomPricePercent and the relative-to option; SetElementName("") blanks the price and
        /// returns before touching the others.
        /// </summary>
        public void SetElementName(string s)
        {
            customPrice.SetValue2(s);

            if (s.Length == 0)
            {
                return;
            }

            adjustPercentage.SetAmountValue("");
            adjustRelativeTo.r(0);
            customPricePercent.SetAmountValue("");
        }

        /// <summary>
        /// Unlike SetElementName, this blanks the other adjustment fields even when s is empty, and
        /// it blanks CustomPrice last.
        /// </summary>
        public void SetAlias(string s)
        {
            customPricePercent.SetAmountValue(s);
            adjustPercentage.SetAmountValue("");
            adjustRelativeTo.r(0);
            customPrice.SetValue2("");
        }
        #endregion
    }
}
