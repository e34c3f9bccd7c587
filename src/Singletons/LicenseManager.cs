namespace Singletons
{
    /// <summary>
    /// Holds the loaded licence together with the customer details drawn from it and the text of a
    /// licence request e-mail.
    /// </summary>
    internal sealed class LicenseManager
    {
        private LogicNP.CryptoLicensing.CryptoLicense license;
        private string subject;
        private string fromAddress;
        private string toAddress;
        private string productCode;
        private string customerName;
        private string customerKey;
        private string activationKey;
        private int maxUsers;
        private string company;
        private string address;
        private string phone;
        private CustomerData customerData = new CustomerData();

        public LicenseManager()
        {
        }

        public string Subject
        {
            get
            {
                return subject;
            }
            set
            {
                subject = value;
            }
        }

        public string FromAddress
        {
            get
            {
                return fromAddress;
            }
            set
            {
                fromAddress = value;
            }
        }

        public string ToAddress
        {
            get
            {
                return toAddress;
            }
            set
            {
                toAddress = value;
            }
        }

        public LogicNP.CryptoLicensing.CryptoLicense License
        {
            get
            {
                return license;
            }
            set
            {
                license = value;
            }
        }

        public string ProductCode
        {
            get
            {
                return productCode;
            }
            set
            {
                productCode = value;
            }
        }

        public string CustomerName
        {
            get
            {
                return customerName;
            }
            set
            {
                customerName = value;
            }
        }

        public string CustomerKey
        {
            get
            {
                return customerKey;
            }
            set
            {
                customerKey = value;
            }
        }

        public string ActivationKey
        {
            get
            {
                return activationKey;
            }
            set
            {
                activationKey = value;
            }
        }

        public int MaxUsers
        {
            get
            {
                return maxUsers;
            }
            set
            {
                maxUsers = value;
            }
        }

        public string Company
        {
            get
            {
                return company;
            }
            set
            {
                company = value;
            }
        }

        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        public string Phone
        {
            get
            {
                return phone;
            }
            set
            {
                phone = value;
            }
        }

        /// <summary>
        /// Every licence here is built by this method, so storage and validation settings set in it
        /// apply to both load and request.
        /// </summary>
        public LogicNP.CryptoLicensing.CryptoLicense CreateLicense()
        {
            LogicNP.CryptoLicensing.CryptoLicense newLicense = SingletonHolder111.InvokeStatic();
            SingletonHolder130.Invoke(newLicense, ResourceStrings.Get(30570));
            Holder089.Invoke(newLicense, ResourceStrings.Get(31628));
            return newLicense;
        }

        /// <summary>
        /// Any parse failure inside the try is swallowed, so the licence is still stored and the
        /// fields already set keep their values.
        /// </summary>
        public void LoadLicense()
        {
            LogicNP.CryptoLicensing.CryptoLicense loaded = CreateLicense();
            // The storage mode must be set before the load call below, which uses it to find the
            // licence data.
            Holder114.Invoke(loaded, (LogicNP.CryptoLicensing.LicenseStorageMode)EmbeddedBlob.ReadInt32(8532));
            InstanceHolder19.Invoke(loaded, Holder059.InvokeStatic(SelfInstanceHolder132.Invoke(loaded), ResourceStrings.Get(31715)));
            // Customer details are read only when this check passes, and otherwise only License is
            // set.
            if (SharedHolder108.Invoke(loaded))
            {
                try
                {
                    MaxUsers = SharedHolder70.Invoke(loaded);
                    CustomerKey = SelfInstanceHolder017.Invoke(loaded);
                    ActivationKey = InstanceHolder02.Invoke(loaded);
                    // The customer record is looked up by the activation key, and the name and
                    // product code are taken from a fixed row and column of that table.
                    System.Data.DataTable customerTable = customerData.GetCustomer(SelfInstanceHolder085.Invoke(InstanceHolder02.Invoke(loaded)));
                    CustomerName = SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(customerTable), EmbeddedBlob.ReadInt32(8536)), EmbeddedBlob.ReadInt32(8540)));
                    ProductCode = SelfInstanceHolder085.Invoke(SelfInstanceHolder086.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(customerTable), EmbeddedBlob.ReadInt32(8544)), EmbeddedBlob.ReadInt32(8548)));
                    string userData = InstanceHolder49.Invoke(loaded);
                    // User data is split on a single separator character into a fixed set of
                    // fields.
                    char[] separators = new char[EmbeddedBlob.ReadInt32(8552)];
                    separators[EmbeddedBlob.ReadInt32(8556)] = (char)EmbeddedBlob.ReadInt32(8560);
                    // Too few parts throw an index error, which the empty catch swallows, leaving
                    // Company, Address or Phone unset.
                    string[] parts = Holder119.Invoke(userData, separators);
                    string[] companyParts, addressParts, phoneParts;
                    // A marker in one field picks between two layouts: one where each field holds
                    // a labelled value that is split again, and a flat one where the fields are
                    // taken as they are.
                    if (SharedHolder3.Invoke(SelfInstanceHolder085.Invoke(parts[EmbeddedBlob.ReadInt32(8564)]), ResourceStrings.Get(31748)))
                    {
                        string companyText = parts[EmbeddedBlob.ReadInt32(8568)];
                        char[] companySeparators = new char[EmbeddedBlob.ReadInt32(8572)];
                        companySeparators[EmbeddedBlob.ReadInt32(8576)] = (char)EmbeddedBlob.ReadInt32(8580);
                        companyParts = Holder119.Invoke(companyText, companySeparators);
                        Company = companyParts[EmbeddedBlob.ReadInt32(8584)];
                        string addressText = parts[EmbeddedBlob.ReadInt32(8588)];
                        char[] addressSeparators = new char[EmbeddedBlob.ReadInt32(8592)];
                        addressSeparators[EmbeddedBlob.ReadInt32(8596)] = (char)EmbeddedBlob.ReadInt32(8600);
                        addressParts = Holder119.Invoke(addressText, addressSeparators);
                        Address = addressParts[EmbeddedBlob.ReadInt32(8604)];
                        string phoneText = parts[EmbeddedBlob.ReadInt32(8608)];
                        char[] phoneSeparators = new char[EmbeddedBlob.ReadInt32(8612)];
                        phoneSeparators[EmbeddedBlob.ReadInt32(8616)] = (char)EmbeddedBlob.ReadInt32(8620);
                        phoneParts = Holder119.Invoke(phoneText, phoneSeparators);
                        Phone = phoneParts[EmbeddedBlob.ReadInt32(8624)];
                    }
                    else
                    {
                        Company = parts[EmbeddedBlob.ReadInt32(8628)];
                        Address = parts[EmbeddedBlob.ReadInt32(8632)];
                        Phone = parts[EmbeddedBlob.ReadInt32(8636)];
                    }
                    // The subject is built as labelled lines in a fixed order: company, address,
                    // phone, user count, then customer key, name and activation key.
                    subject = DefaultHolder119.InvokeStatic(ResourceStrings.Get(31751), Company, ResourceStrings.Get(31788));
                    subject = SelfInstanceHolder075.InvokeStatic(subject, ResourceStrings.Get(31797), Address, ResourceStrings.Get(31788));
                    subject = SelfInstanceHolder075.InvokeStatic(subject, ResourceStrings.Get(31838), Phone, ResourceStrings.Get(31788));
                    int userCount = MaxUsers;
                    // MaxUsers is copied into a local because the formatter takes it by reference.
                    subject = SelfInstanceHolder075.InvokeStatic(subject, ResourceStrings.Get(31875), SingletonHolder138.InvokeStatic(ref userCount), ResourceStrings.Get(31788));
                    subject = Holder059.InvokeStatic(subject, ResourceStrings.Get(31916));
                    subject = SelfInstanceHolder075.InvokeStatic(subject, ResourceStrings.Get(31925), CustomerKey, ResourceStrings.Get(31788));
                    subject = SelfInstanceHolder075.InvokeStatic(subject, ResourceStrings.Get(31954), SelfInstanceHolder085.Invoke(CustomerName), ResourceStrings.Get(31979));
                    subject = SelfInstanceHolder075.InvokeStatic(subject, ResourceStrings.Get(31996), ActivationKey, ResourceStrings.Get(31788));
                }
                catch
                {
                }
            }
            // The licence is assigned even when the check fails, so callers must check it
            // themselves.
            License = loaded;
            SingletonHolder1062.Invoke(loaded);
        }

        /// <summary>
        /// Returns true or false from stored flags instead of raising an exception; any send error
        /// takes the catch path.
        /// </summary>
        public bool SendLicenseRequest()
        {
            try
            {
                TelvoLio.Mail.SMTP mail = SelfInstanceHolder004.InvokeStatic();
                SelfInstanceHolder021.Invoke(mail.message, EmbeddedBlob.ReadInt32(8640) != 0);
                // A missing sender falls back to a default address, and that default is also
                // written back to fromAddress.
                if (DefaultHolder99.InvokeStatic(fromAddress))
                {
                    fromAddress = ResourceStrings.Get(32033);
                }
                // With no recipient set, the message goes only to the fixed addresses added below.
                if (!DefaultHolder99.InvokeStatic(toAddress))
                {
                    RecipientHolder.Invoke(mail.message, toAddress);
                }
                Holder099.Invoke(mail.message, ResourceStrings.Get(32080));
                InstanceHolder121.Invoke(mail.message, ResourceStrings.Get(32080));
                SelfInstanceHolder123.Invoke(mail.message, fromAddress);
                Holder050.Invoke(mail.message, Subject);
                SingletonHolder0272.Invoke(mail);
                return EmbeddedBlob.ReadInt32(8644) != 0;
            }
            catch
            {
                return EmbeddedBlob.ReadInt32(8648) != 0;
            }
        }
    }
}
