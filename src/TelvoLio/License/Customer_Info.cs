/*
 * Holds one customer's card details, billing contact details and charge amount as plain settable
 * properties, with no validation or behaviour of its own.
 */
namespace TelvoLio.License
{
    public class Customer_Info
    {
        /// <summary>
        /// Every string field starts as null until its property is set, and the card values are
        /// kept as raw strings with no format checking, so their layout is whatever the caller
        /// supplies.
        /// </summary>
        private string mCardNumber			;
        private string mExpirationDate		;
        private string mCardCode				;
        private string mNameOnCard			;
        private string mCompany				;
        private string mAddress				;
        private string mCity					;
        private string mState					;
        private string mZip					;
        private string mCountry				;
        private string mPhoneNumber			;
        private string mEMail					;
        /// <summary>
        /// The amount defaults to zero, so an object whose Amount was never set carries a zero
        /// charge rather than a missing one.
        /// </summary>
        private decimal  mAmount					;

        /// <summary>
        /// Leaves every field at its default, so callers fill the object through the setters after
        /// construction.
        /// </summary>
        public Customer_Info() {
        }

        /// <summary>
        /// Each property reads and writes its backing field directly and stores null or empty
        /// values unchanged.
        /// </summary>
        public string CardNumber {
            get { return mCardNumber; }
            set { mCardNumber = value; }
        }

        public string ExpirationDate {
            get { return mExpirationDate; }
            set { mExpirationDate = value; }
        }

        public string CardCode {
            get { return mCardCode; }
            set { mCardCode = value; }
        }

        public string NameOnCard {
            get { return mNameOnCard; }
            set { mNameOnCard = value; }
        }

        public string Company {
            get { return mCompany; }
            set { mCompany = value; }
        }

        public string Address {
            get { return mAddress; }
            set { mAddress = value; }
        }

        public string City {
            get { return mCity; }
            set { mCity = value; }
        }

        public string State {
            get { return mState; }
            set { mState = value; }
        }

        public string Zip {
            get { return mZip; }
            set { mZip = value; }
        }

        public string Country {
            get { return mCountry; }
            set { mCountry = value; }
        }

        public string PhoneNumber {
            get { return mPhoneNumber; }
            set { mPhoneNumber = value; }
        }

        public string EMail {
            get { return mEMail; }
            set { mEMail = value; }
        }

        /// <summary>
        /// Any decimal, including a negative one, is stored as given because the setter checks no
        /// range.
        /// </summary>
        public decimal Amount {
            get { return mAmount; }
            set { mAmount = value; }
        }
    }
}
