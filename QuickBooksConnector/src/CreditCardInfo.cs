/*
 * A composite value that keeps a card's number, expiration month and year, name, address and
 * postal code, each in its own child field. Its getters and setters forward to the matching child.
 * OnInitialized creates the six children, sets minimum version 3.0 and marks the composite set, so
 * the accessors rely on it having run before use. Clone is a MemberwiseClone, which is a shallow
 * copy.
 */
using evdefen.api;
using System;

namespace QuickBooksConnector {
    internal sealed class CreditCardInfo: ValueCompositeField,ICloneable {
        private TextField creditCardNumber;
        private IntField expirationMonth;
        private IntField expirationYear;
        private TextField nameOnCard;
        private TextField creditCardAddress;
        private TextField creditCardPostalCode;
        public CreditCardInfo(): base()
        {
            this.Initialize("CreditCardInfo",1,1,2);
        }
        public Object Clone()
        {
            Object v = this.MemberwiseClone();
            return v;
        }
        protected internal override void OnInitialized()
        {
            this.creditCardNumber = new TextField(null,"","CreditCardNumber",
                "CreditCardNumber",1,1,2);
            this.expirationMonth = new IntField(null,0,"ExpirationMonth",
                "ExpirationMonth",1,1,2);
            this.expirationYear = new IntField(null,0,"ExpirationYear",
                "ExpirationYear",1,1,2);
            this.nameOnCard = new TextField(null,"","NameOnCard",
                "NameOnCard",1,1,2);
            this.creditCardAddress = new TextField(null,"","CreditCardAddress",
                "CreditCardAddress",1,1,2);
            this.creditCardPostalCode = new TextField(null,"","CreditCardPostalCode",
                "CreditCardPostalCode",1,1,2);
            // Fields and FieldCount are both sized for six children. The array order fixes each
            // child's slot: number, month, year, name, address, postal code. Adding a child means
            // growing both and filling the new slot.
            this.Fields = new FieldBase[6];
            this.FieldCount = 6;
            this.Fields[0] = this.creditCardNumber;
            this.Fields[1] = this.expirationMonth;
            this.Fields[2] = this.expirationYear;
            this.Fields[3] = this.nameOnCard;
            this.Fields[4] = this.creditCardAddress;
            this.Fields[5] = this.creditCardPostalCode;
            this.SetMinVersion("3.0");
            this.MarkAsSet();
        }
        /// <summary>
        /// Returns the card address text.
        /// </summary>
        public string IsOwnerSelected()
        {
            String v = this.creditCardAddress.GetText();
            return v;
        }
        public int GetExpirationMonth()
        {
            int v = this.expirationMonth.GetValue();
            return v;
        }
        public int GetExpirationYear()
        {
            int v = this.expirationYear.GetValue();
            return v;
        }
        public string GetNameOnCard()
        {
            String v = this.nameOnCard.GetText();
            return v;
        }
        /// <summary>
        /// Returns the card number text.
        /// </summary>
        public string IsOwnerTransient()
        {
            String v = this.creditCardNumber.GetText();
            return v;
        }
        /// <summary>
        /// Returns the card postal code text.
        /// </summary>
        public string GetMaxLength()
        {
            String v = this.creditCardPostalCode.GetText();
            return v;
        }
        /// <summary>
        /// The new modifier hides the inherited GetChildXml. This version takes text, stores it as
        /// the card address and returns nothing.
        /// </summary>
        public new void GetChildXml(String a)
        {
            this.creditCardAddress.AssignText(a);
        }
        public void SetExpirationMonth(int a)
        {
            this.expirationMonth.SetValue(a);
        }
        /// <summary>
        /// Sets the expiration year.
        /// </summary>
        public void SetState(int a)
        {
            this.expirationYear.SetValue(a);
        }
        /// <summary>
        /// Sets the name on the card.
        /// </summary>
        public void SetMaxVersion(String a)
        {
            this.nameOnCard.AssignText(a);
        }
        public void SetCreditCardNumber(String a)
        {
            this.creditCardNumber.AssignText(a);
        }
        public void SetCreditCardPostalCode(String a)
        {
            this.creditCardPostalCode.AssignText(a);
        }
        
    }
}
